// Menus and saved progress: first run, menu buttons, level select, records, loading screen, stars,
// shop, sound options, reset and the developers panel.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each fact starts from a cleared world, because the SceneTest constructor clears the engine host
/// before every test.
/// </summary>
public class MenuTests : SceneTest
{
    [Fact]
    public void FirstActivation_WritesDefaultsOnce_AndALaterStartKeepsSavedValues()
    {
        // The test expects RI's value (2) in SSn8 and UseSkin and RF's value (5) in PPTS once the
        // first frame has run the component.
        FirstActivation fa = Obj("FA").AddComponent<FirstActivation>();
        fa.RI = 2;
        fa.RF = 5;
        Step();
        Assert.Equal(2, PlayerPrefs.GetInt("SSn8"));
        Assert.Equal(2, PlayerPrefs.GetInt("UseSkin"));
        Assert.Equal(1000000000f, PlayerPrefs.GetFloat("SavedLVL10Record"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("PPTS"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("S_VOL"));
        Assert.Equal(1, PlayerPrefs.GetInt("S_ONOFF"));
        // FA reads 1 after the first run, so the second component below finds the flag already
        // set.
        Assert.Equal(1, PlayerPrefs.GetInt("FA"));

        // PPTS is overwritten with 77 and a new component is started; a second run must leave the
        // 77 and not write the default 5 again.
        PlayerPrefs.SetFloat("PPTS", 77);
        Obj("FA").AddComponent<FirstActivation>();
        Step();
        Assert.Equal(77f, PlayerPrefs.GetFloat("PPTS"));
    }

    [Fact]
    public void StartButton_Play_ShowsSingleAndCoop_AlsoWhenTheAnimationEnds()
    {
        // The child objects are filled inactive, so the asserts can only pass if onClickPlay
        // activates the single and coop buttons.
        StartButton sb = Fill(Obj("Canvas", "Canvas").AddComponent<StartButton>(), false);
        AudioSource click = sb.SoundClick.AddComponent<AudioSource>();
        Animator animator = sb.Start_BT.AddComponent<Animator>();
        // The animator starts disabled, so the later assert shows that onClickPlay enables it.
        animator.enabled = false;
        Step();
        sb.onClickPlay();
        Assert.True(click.isPlaying);
        Assert.True(animator.enabled);
        Assert.True(sb.Single_BT.activeSelf && sb.Coop_BT.activeSelf);

        // The buttons are hidden again, so only the state behaviour's enter and exit callbacks,
        // given the Start_BT animator, can make them visible.
        sb.Single_BT.SetActive(false);
        sb.Coop_BT.SetActive(false);
        AnimationPlayEnded state = new AnimationPlayEnded();
        state.OnStateEnter(animator, new AnimatorStateInfo(), 0);
        state.OnStateExit(animator, new AnimatorStateInfo(), 0);
        Assert.True(sb.Single_BT.activeSelf && sb.Coop_BT.activeSelf);
    }

    [Fact]
    public void EachButton_LoadsItsScene()
    {
        // Build indices 0 to 14 are registered, and only index 5 is named 1-1; that is the scene
        // OnClickLVL1 is expected to reach.
        for (int i = 0; i < 15; i++) EngineHost.RegisterScene(i == 5 ? "1-1" : "scene" + i, null);
        // The click source is tagged SC, and the assert after OnClickShop checks that it plays.
        AudioSource click = Obj("SoundClick", "SC").AddComponent<AudioSource>();
        Fill(Obj("Canvas", "Canvas").AddComponent<LevelScroll>());
        // All the button components share one object, so SendMessage("NextLevelLoad") can reach
        // NextLevel's method by name.
        GameObject buttons = Obj("Buttons");
        LvlSelectButtons lvl = buttons.AddComponent<LvlSelectButtons>();
        // Every handler gets a different scene index, so a handler that loads the wrong scene
        // shows up as a wrong build index.
        lvl.LvlShopNumber = 1;
        lvl.LvlBackNumber = 2;
        lvl.LvlLevelSelect = 3;
        lvl.LvlOptions = 4;
        ShopSelectButtons shop = buttons.AddComponent<ShopSelectButtons>();
        shop.LvlShopNumber = 6;
        shop.LvlBackNumber = 7;
        shop.LvlLevelSelect = 8;
        LevelGlobalMenager global = Fill(buttons.AddComponent<LevelGlobalMenager>());
        global.Lvl1 = 9;
        global.Lvl2 = 10;
        LevelMenuNext menuNext = buttons.AddComponent<LevelMenuNext>();
        buttons.AddComponent<NextLevel>().NextLevelCount = 11;
        PauseMenu pause = buttons.AddComponent<PauseMenu>();
        pause.Level_int = 12;
        pause.NextLevelCount = 13;
        Step();

        // The helper clicks, steps one frame so the load can take effect, then compares the active
        // build index.
        void Loads(Action click, int scene)
        {
            click();
            Step();
            Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
        }
        Loads(lvl.OnClickShop, 1);
        Assert.True(click.isPlaying);
        Loads(lvl.OnClickBack, 2);
        Loads(lvl.OnClickSingle, 3);
        Loads(lvl.OnClickOptions, 4);
        Loads(menuNext.OnClickLVL1, 5);
        Loads(shop.OnClickShop, 6);
        Loads(shop.OnClickBack, 7);
        Loads(shop.OnClickSingle, 8);
        Loads(global.onClickLvl1, 9);
        Loads(global.onClickLvl2, 10);
        Loads(() => buttons.SendMessage("NextLevelLoad"), 11);
        Loads(pause.OnClickExitMenu, 12);
        Loads(pause.onClickNext, 13);
        // Restart is checked while scene 13 is active, and 13 is also NextLevelCount, so reloading
        // the current scene and loading the next count give the same result here.
        Loads(pause.onClickRestart, 13);
    }

    [Fact]
    public void LevelSelect_ShowsOnePageOfTen_WithinOneToTen()
    {
        Obj("SoundClick", "SC").AddComponent<AudioSource>();
        LevelScroll scroll = Fill(Obj("Canvas", "Canvas").AddComponent<LevelScroll>());
        LvlSelectButtons buttons = Obj("Buttons").AddComponent<LvlSelectButtons>();
        Step();
        // On page 1 the first level group shows and Back stays hidden.
        Assert.True(scroll.Level_1.activeSelf);
        Assert.False(scroll.BT_Back.activeSelf);

        // Back on page 1 is clamped, so LevelCount stays 1.
        buttons.OnClickLvlBack();
        Step();
        Assert.Equal(1, scroll.LevelCount);
        buttons.OnClickLvlNext();
        Step();
        Assert.True(scroll.Level_2.activeSelf && scroll.BT_Back.activeSelf);
        Assert.False(scroll.Level_1.activeSelf);

        // Twelve more Next presses from page 2 would reach 14; the count stops at 10, Next hides
        // and only Level_10 stays shown.
        for (int i = 0; i < 12; i++) buttons.OnClickLvlNext();
        Step();
        Assert.Equal(10, scroll.LevelCount);
        Assert.True(scroll.Level_10.activeSelf);
        Assert.False(scroll.Level_2.activeSelf || scroll.BT_Next.activeSelf);
    }

    [Fact]
    public void LevelRecords_KeepTheBestTime_AndLightStarsByThresholds()
    {
        // The record starts at 1000000000, the same value FirstActivation writes as the unset
        // record, so any real time beats it.
        PlayerPrefs.SetFloat("SavedLVL1Record", 1000000000);
        PlayerPrefs.SetFloat("SavedLVL1NewTime", 50);
        LevelGlobalMenager global = null;
        // Two starts run. In the first, the new time 50 beats the unset record, so the record
        // becomes 50. In the second, the new time 70 is worse than 50, so the record and the text
        // both stay 50.
        for (int start = 0; start < 2; start++)
        {
            // The previous object is destroyed so that only one LevelGlobalMenager reads and
            // writes the record.
            if (global != null) GameObject.Destroy(global.gameObject);
            // The star objects start inactive, so they only show if the code lights them.
            global = Fill(Obj("LevelSelect").AddComponent<LevelGlobalMenager>(), false);
            global.Level1_1star_time = 100;
            global.Level1_2stars_time = 60;
            global.Level1_3stars_time = 50;
            // Two frames run before the asserts, so each component gets its start and at least one
            // update.
            Step(2);
            Assert.Equal("50", global.TextLvl1.text);
            Assert.Equal(50f, PlayerPrefs.GetFloat("SavedLVL1Record"));
            // A record of 50 is under 100 and 60 and equal to the three-star bound of 50, so an
            // equal time still lights the third star.
            Assert.True(global.Star1_1.activeSelf && global.Star2_1.activeSelf && global.Star3_1.activeSelf);
            PlayerPrefs.SetFloat("SavedLVL1NewTime", 70);
        }
    }

    [Fact]
    public void SelLevel_OpensTheLoadingScreen_WhichSwitchesToTheLevelOnAKey()
    {
        LoadingScreen screen = null;
        // Only scene 14 gets a setup callback; when it loads, that callback builds the loading
        // screen the test later inspects.
        for (int i = 0; i < 15; i++) EngineHost.RegisterScene("scene" + i, i != 14 ? null : () =>
        {
            screen = Fill(Obj("Loading").AddComponent<LoadingScreen>());
            screen.Text.SetActive(false);
            // nextprog 0.9 is the slider value the test expects after ten frames.
            screen.nextprog = 0.9f;
        });
        SelLevel sel = Obj("Button").AddComponent<SelLevel>();
        sel.loadlevel = 3;
        // OnClickSel saves loadlevel 3 under LoadLvl and opens scene 14, not scene 3.
        sel.OnClickSel();
        Step();
        Assert.Equal(3, PlayerPrefs.GetInt("LoadLvl"));
        Assert.Equal(14, SceneManager.GetActiveScene().buildIndex);

        // After ten frames the slider reads 0.9, the text shows and the slider hides, but scene 14
        // stays active until a key is pressed.
        Step(10);
        Assert.Equal(0.9f, screen.loading.value, 3);
        Assert.True(screen.Text.activeSelf);
        Assert.False(screen.Slider.activeSelf);
        Assert.Equal(14, SceneManager.GetActiveScene().buildIndex);

        // Space plus two frames switch to index 3, the value saved under LoadLvl.
        EngineHost.Press(KeyCode.Space);
        Step(2);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void StarCounter_CountsThreeStarsForLevel1At61Seconds()
    {
        // A level 1 record of 61 gives three stars and a count of 3 under SC. A record of 61.5
        // gives 0, so the level 1 bound lies between those two times.
        PlayerPrefs.SetFloat("SavedLVL1Record", 61);
        StarCounter stars = Obj("Stars").AddComponent<StarCounter>();
        Step();
        Assert.Equal(3, stars.StarsCount);
        Assert.Equal(3, PlayerPrefs.GetInt("SC"));

        PlayerPrefs.SetFloat("SavedLVL1Record", 61.5f);
        // A fresh component is added so it reads the changed record at its own start.
        stars = Obj("Stars").AddComponent<StarCounter>();
        Step();
        Assert.Equal(0, stars.StarsCount);
    }

    [Fact]
    public void Shop_PagesSlots_BuysWhenPointsSuffice_RefusesOtherwise_AndUsesASkin()
    {
        // Starting points are 100, with costs of 60 and 80. Buying slot 1 leaves 100 - 60 = 40.
        // Slot 2 is then refused because 40 < 80, so SSn2 stays 0.
        PlayerPrefs.SetFloat("PPTS", 100);
        ShopScroll scroll = Fill(Obj("Canvas", "Canvas").AddComponent<ShopScroll>());
        GameObject buttons = Obj("Buttons");
        ShopSelectButtons select = buttons.AddComponent<ShopSelectButtons>();
        UseBuyButtons shop = Fill(buttons.AddComponent<UseBuyButtons>());
        shop.Cost1 = 60;
        shop.Cost2 = 80;
        Step();
        Assert.Equal("100", shop.PPTStxt.text);
        Assert.Equal("80", shop.txt2.text);
        // With prefs cleared UseSkin reads 0, so LS0 is lit, and slot 1 offers Buy rather than
        // Use.
        Assert.True(scroll.Buy_BT_1.activeSelf && scroll.LS0.activeSelf);
        Assert.False(scroll.Use_BT_1.activeSelf);

        shop.OnClickBuy1();
        shop.OnClickBuy2();
        Step();
        Assert.Equal(1, PlayerPrefs.GetInt("SSn1"));
        Assert.Equal(0, PlayerPrefs.GetInt("SSn2"));
        Assert.Equal(40f, PlayerPrefs.GetFloat("PPTS"));
        Assert.True(scroll.Use_BT_1.activeSelf && scroll.Buy_BT_2.activeSelf);
        Assert.False(scroll.Buy_BT_1.activeSelf);

        // Using skin 1 sets UseSkin to 1 and swaps the pairs: LS1 and S0 turn on, LS0 and S1 turn
        // off.
        shop.OnClickUse1();
        Step();
        Assert.Equal(1, PlayerPrefs.GetInt("UseSkin"));
        Assert.True(scroll.LS1.activeSelf && scroll.S0.activeSelf);
        Assert.False(scroll.LS0.activeSelf || scroll.S1.activeSelf);

        // Slot paging is clamped to 1 to 9. Back from 1 stays at 1, and ten Next presses from 1
        // would reach 11 but stop at 9.
        select.OnClickLvlBack();
        Step();
        Assert.Equal(1, scroll.SlotCount);
        for (int i = 0; i < 10; i++) select.OnClickLvlNext();
        Step();
        Assert.Equal(9, scroll.SlotCount);
        Assert.True(scroll.Slot_9.activeSelf && scroll.BT_Back.activeSelf);
        Assert.False(scroll.Slot_1.activeSelf || scroll.BT_Next.activeSelf);
    }

    [Fact]
    public void Options_LinksToggleAndSliderToSavedSound_AndTheToggleOffKeepsTheVolume()
    {
        // The saved sound settings seed the toggle and the listener volume at start.
        PlayerPrefs.SetInt("S_ONOFF", 1);
        PlayerPrefs.SetFloat("S_VOL", 0.3f);
        Options options = Fill(Obj("Options").AddComponent<Options>());
        Step();
        Assert.True(options.SoundOnOff.isOn);
        Assert.Equal(0.3f, AudioListener.volume);

        // Moving the slider saves the new value under S_VOL and applies it to the listener in the
        // same frame.
        options.SoundVolume.value = 0.6f;
        Step();
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("S_VOL"));
        Assert.Equal(0.6f, AudioListener.volume);

        // With the toggle off, S_ONOFF becomes 0 and the volume drops to 0. The slider move to 0.1
        // is not saved, so S_VOL keeps 0.6.
        options.SoundOnOff.isOn = false;
        options.SoundVolume.value = 0.1f;
        Step();
        Assert.Equal(0, PlayerPrefs.GetInt("S_ONOFF"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("S_VOL"));
    }

    [Fact]
    public void OptionsLoad_AppliesSavedSound_AndSoundToggleMutes()
    {
        PlayerPrefs.SetInt("S_ONOFF", 1);
        PlayerPrefs.SetFloat("S_VOL", 0.4f);
        OptionsLoad load = Fill(Obj("Load").AddComponent<OptionsLoad>());
        AudioSource click = load.SoundClick.AddComponent<AudioSource>();
        // The click source is playing before the frame and stopped after it, and the volume
        // becomes the saved 0.4.
        click.Play();
        Step();
        Assert.False(click.isPlaying);
        Assert.Equal(0.4f, AudioListener.volume);

        // A second loader started with sound off mutes the listener.
        PlayerPrefs.SetInt("S_ONOFF", 0);
        Fill(Obj("Load").AddComponent<OptionsLoad>()).SoundClick.AddComponent<AudioSource>();
        Step();
        Assert.Equal(0f, AudioListener.volume);

        // The sound toggle maps off to volume 1 and on to volume 0.
        OptionsSoundToggle toggle = Fill(Obj("Toggle").AddComponent<OptionsSoundToggle>());
        toggle.toggle.isOn = false;
        Step();
        Assert.Equal(1f, AudioListener.volume);
        toggle.toggle.isOn = true;
        Step();
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void ResetButton_ConfirmsThenResetsProgress()
    {
        // The confirm menu is filled inactive; OnClickReset shows it and OnClickCancel hides it
        // without touching prefs.
        ResetButton reset = Fill(Obj("Reset").AddComponent<ResetButton>(), false);
        reset.OnClickReset();
        Assert.True(reset.ResetMenu.activeSelf);
        reset.OnClickCancel();
        Assert.False(reset.ResetMenu.activeSelf);

        // Progress is seeded so the confirm step can be seen to reset it.
        PlayerPrefs.SetInt("SSn3", 1);
        PlayerPrefs.SetInt("UseSkin", 3);
        PlayerPrefs.SetFloat("SavedLVL2Record", 40);
        PlayerPrefs.SetFloat("PPTS", 500);
        reset.OnClickReset();
        reset.OnClickResetBT();
        Assert.False(reset.ResetMenu.activeSelf);
        // The summed assert expects both the bought flag and the used skin to be back at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("SSn3") + PlayerPrefs.GetInt("UseSkin"));
        // The record returns to 1000000000, the same unset value FirstActivation writes.
        Assert.Equal(1000000000f, PlayerPrefs.GetFloat("SavedLVL2Record"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("PPTS"));
    }

    [Fact]
    public void DevelopersPanel_ShowsAndHides()
    {
        // The panel is filled inactive, so the first assert shows that ActivePanelDev turns it on.
        DevelopersPanel dev = Fill(Obj("Dev").AddComponent<DevelopersPanel>(), false);
        dev.ActivePanelDev();
        Assert.True(dev.devPanel.activeSelf);
        dev.DeactivePanelDev();
        Assert.False(dev.devPanel.activeSelf);
    }
}
