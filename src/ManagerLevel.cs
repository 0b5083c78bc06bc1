/*
 * NextLvl calls DigitalGlitch.DigGl, puts BackGrounds[lvlNumber] on the background material, then
 * moves lvlNumber forward.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerLevel : MonoBehaviour
{
    public MeshRenderer meshRendererBGone;
    public Texture[] BackGrounds;
    public int lvlNumber;


    public void NextLvl()
    {
        DigitalGlitch.DigGl();
        meshRendererBGone.material.mainTexture = BackGrounds[lvlNumber];
        lvlNumber++;
    }
}
