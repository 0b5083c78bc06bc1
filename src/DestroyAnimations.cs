/*
 * Removes its own GameObject from the scene when Destroy is called.
 */
using UnityEngine;

public class DestroyAnimations : MonoBehaviour {

    public void Destroy()
    {
        Destroy(gameObject);
    }
}
