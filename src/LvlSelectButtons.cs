/*
 * Button handlers for the menus: each plays the click sound from the SC-tagged AudioSource, then
 * either steps LevelScroll's LevelCount or loads a scene by a build index set in the Inspector.
 * Start must run before any click, since both references are looked up there.
 */
using UnityEngine;

public class LvlSelectButtons : MonoBehaviour
{


    private LevelScroll _LS;

    public int LvlShopNumber;
    public int LvlBackNumber;
    public int LvlLevelSelect;
    public int LvlOptions;

    AudioSource _AS;

    void Start()
    {
        _AS = GameObject.FindGameObjectWithTag("SC").GetComponent<AudioSource>();
        _LS = GameObject.FindGameObjectWithTag("Canvas").GetComponent<LevelScroll>();
    }

    void Update()
    {
    }

    //LEVEL BACK
    public void OnClickLvlBack()
    {
        _AS.Play();
        // No range check here; LevelScroll.Update clamps LevelCount to 1..10 on its next frame.
        _LS.LevelCount--;
    }
    //LEVEL FORWARD
    public void OnClickLvlNext()
    {
        _AS.Play();
        _LS.LevelCount++;
    }
    public void OnClickShop()
    {
        _AS.Play();
        Application.LoadLevel(LvlShopNumber);
    }
    public void OnClickBack()
    {
        _AS.Play();
        Application.LoadLevel(LvlBackNumber);
    }
    public void OnClickSingle()
    {
        _AS.Play();
        Application.LoadLevel(LvlLevelSelect);
    }
    public void OnClickOptions()
    {
        _AS.Play();
        Application.LoadLevel(LvlOptions);
    }
}
