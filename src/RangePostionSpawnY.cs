/*
 * A serializable MinY and MaxY pair that can be edited in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class RangePostionSpawnY
{
    public float MinY;
    public float MaxY;
}
