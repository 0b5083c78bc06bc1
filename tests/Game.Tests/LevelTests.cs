// A level: player fire and weapon bonus, hits and enemy death, score and the win, enemies, player
// health and bonuses, bolts, pause and the destroy zone.
using System;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void Weapon_FiresScatteredBullets_AndABonusSwitchesWeaponFor20Seconds()
    {
        Level();
        weapons[0].GetComponent<WeaponPlayer>().shotReolad = 0.25f;
        Step();
        Run(1.1f);
        GameObject[] shots = GameObject.FindGameObjectsWithTag("PB");
        Assert.Equal(4, shots.Length);
        // Every shot must have moved right of x -7.9, and at least one must sit off y -4, which is
        // how the scatter shows.
        Assert.All(shots, s => Assert.True(s.transform.position.x > -7.9f));
        Assert.Contains(shots, s => Math.Abs(s.transform.position.y + 4) > 0.001f);

        GameObject bonus = Obj("Bonus", "Untagged", -8, -4);
        Col(bonus);
        bonus.AddComponent<Bonus>();
        // The bonus at (-8, -4) must be picked up within two steps and its object destroyed.
        Step(2);
        Assert.True(bonus == null);
        Assert.False(weapons[0].activeSelf);
        // XOR: exactly one of the two bonus weapons is on.
        Assert.True(weapons[1].activeSelf ^ weapons[2].activeSelf);
        // 19.5 then 0.6 brackets the 20-second switch: still on the bonus weapon at 19.5, back on
        // the first weapon by 20.1.
        Run(19.5f);
        Assert.False(weapons[0].activeSelf);
        Run(0.6f);
        Assert.True(weapons[0].activeSelf);
        Assert.False(weapons[1].activeSelf || weapons[2].activeSelf);
    }

    [Fact]
    public void PlayerBullet_HitsEnemy_WhichFlashes_ThenDiesWithKillScoreBoltsAndBurst()
    {
        Level();
        HealhEnemy enemy = Enemy(0, 2, 20);
        Step();
        GameObject first = Shot(new Vector3(0, 2));
        Step();
        // The enemy has 20 HP and each shot takes 10: the first leaves 10, removes the bullet,
        // tints the sprite (green below 0.5) and keeps the enemy in ObjectsList.
        Assert.Equal(10f, enemy.HP);
        Assert.True(first == null);
        Assert.True(enemy.GetComponent<SpriteRenderer>().color.g < 0.5f);
        Assert.Contains(enemy.gameObject, mg.ObjectsList);

        Shot(new Vector3(0, 2));
        Step();
        // The second shot kills: the enemy leaves ObjectsList, one kill and 100 points are added
        // and 10 bolts are scattered.
        Assert.True(enemy == null);
        Assert.Empty(mg.ObjectsList);
        Assert.Equal(1, mu.panelGameOver.countKill);
        Assert.Equal(100f, mg.Score);
        Assert.Equal(10, GameObject.FindGameObjectsWithTag("Bolt").Length);
    }

    [Fact]
    public void RailgunBullet_FliesOnThroughEnemiesEnemyBulletsBikersAndTurrets_CountingEachKill()
    {
        Level();
        bullet.GetComponent<PlayerBullet>().isRailGun = true;
        GameObject stage = EngineHost.MakePrefab("NextStage");
        stage.tag = "Stage2";
        HealhEnemy enemy = Enemy(0, 2);
        GameObject shell = Obj("Shell", "En_Bull", 3, 2);
        Col(shell, 0.5f, false);
        BulletDestroing bd = shell.AddComponent<BulletDestroing>();
        bd.HP = 10;
        bd.scorePrice = 10;
        Baiker_1stage[] bikers = new Baiker_1stage[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject go = Obj("Biker", i == 0 ? "En_Bayker" : "BossTurrel", 6 + 3 * i, 2);
            Col(go, 0.5f, false);
            bikers[i] = go.AddComponent<Baiker_1stage>();
            bikers[i].HP = 10;
            bikers[i].scorePrice = 20;
            bikers[i].NextStage = stage;
        }
        Step();
        // The rail shot starts at x -1.5 on the row y 2, where the four targets sit at x 0, 3, 6
        // and 9, and must survive every hit.
        GameObject rail = Shot(new Vector3(-1.5f, 2));
        Run(1.3f);
        Assert.True(rail != null);
        Assert.True(enemy == null && bd == null && bikers[0] == null && bikers[1] == null);
        // 150 is 100 for the enemy plus 10 for the shell plus 20 for each biker; countKill reaches
        // 3 although four targets fall, and each biker leaves one NextStage copy, hence two Stage2
        // objects.
        Assert.Equal(150f, mg.Score);
        Assert.Equal(3, mu.panelGameOver.countKill);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Stage2").Length);
    }

    [Fact]
    public void DeadEnemyStays_WhenDestroedIsFalse_AndTheHelperSwapsInTheDamagedSprite()
    {
        Level();
        HealhEnemy enemy = Enemy(0, 2, 20);
        enemy.Destroed = false;
        HelperEnenmyHealth helper = enemy.gameObject.AddComponent<HelperEnenmyHealth>();
        Sprite damaged = new Sprite();
        EngineHost.SetField(helper, "DestroySprite", damaged);
        // The sprite swaps once HP falls to 10: at 15 after the first hit it is still null, at 10
        // after the second it is the damaged one.
        EngineHost.SetField(helper, "HealthSmenaSpritel", 10f);
        Step();
        enemy.SetDamageEnemy(5);
        Step();
        Assert.Null(enemy.GetComponent<SpriteRenderer>().sprite);
        enemy.SetDamageEnemy(5);
        Step();
        Assert.Same(damaged, enemy.GetComponent<SpriteRenderer>().sprite);

        // The last 10 kills it: the object stays, yet its 100 points are given and it leaves
        // ObjectsList.
        enemy.SetDamageEnemy(10);
        Step();
        Assert.True(enemy != null);
        Assert.Equal(100f, mg.Score);
        Assert.Empty(mg.ObjectsList);
    }

    [Fact]
    public void ReachingScoreNext_ShowsTheWinPanel_HidesTheLevel_AndSavesTimeAndPoints()
    {
        // PPTS starts at 50, so the win's 200 points bring it to 250.
        PlayerPrefs.SetFloat("PPTS", 50);
        Level();
        mg.scoreNext = 200;
        GameObject listed = Obj("Asteroid");
        listed.AddComponent<AddToList>();
        HealhEnemy a = Enemy(0, 2), b = Enemy(3, 2);
        Step();
        // The AddToList object and the two enemies make the 3 entries.
        Assert.Equal(3, mg.ObjectsList.Count);
        Run(1);
        a.SetDamageEnemy(10);
        Step();
        // One kill of 100 against scoreNext 200 shows 50% and a slider at 0.5.
        Assert.Equal("50%", mg.textProc.text);
        Assert.Equal(0.5f, mg.Prog_slider.value);
        Assert.Equal("100", mg.txtScore.text);
        Assert.False(mu.panelWinGO.activeSelf);

        b.SetDamageEnemy(10);
        Step();
        Assert.True(mu.panelWinGO.activeSelf);
        Assert.Equal("2", mg.WinKill.text);
        Assert.Equal("200", mg.WinPTS.text);
        float time = PlayerPrefs.GetFloat("SavedLVL1NewTime");
        // The saved time is the level clock at the win, 1 to 1.1 after Run(1) and the steps around
        // it; the win text shows it with float ToString.
        Assert.InRange(time, 1f, 1.1f);
        Assert.Equal(time.ToString(), mg.WinTime.text);
        Assert.Equal(250f, PlayerPrefs.GetFloat("PPTS"));
        Assert.False(mg.player.activeSelf || mg.HPSlider.activeSelf || mg.SchoreBar.activeSelf || mg.PauseButton.activeSelf || listed.activeSelf);
        Assert.True(FadeInOut.sceneEnd && mg.NoPause);
        // After the win the level clock stays put, and further score changes neither the win text
        // nor the saved PPTS.
        Run(1);
        Assert.Equal(time, lt.CurrentTime);
        mg.AddScore(100);
        Assert.Equal("200", mg.WinPTS.text);
        Assert.Equal(250f, PlayerPrefs.GetFloat("PPTS"));
    }

    [Fact]
    public void Lvl9Score_Adds50PointsASecond()
    {
        Level();
        Obj("Score").AddComponent<Lvl9Score>();
        // 3 × 50 gives 150; the extra 0.05 lets the third second complete.
        Run(3.05f);
        Assert.Equal(150f, mg.Score);
    }

    [Fact]
    public void Enemy_MovesAndFiresBulletsThatHurtThePlayer()
    {
        Level();
        GameObject shot = EngineHost.MakePrefab("EnemyBullet");
        EnemyBullet eb = shot.AddComponent<EnemyBullet>();
        eb.speed = 10;
        eb.DamageBullet = 5;
        eb.direction = new Vector2(-1, 0);
        Col(shot, 0.2f);
        GameObject enemy = Obj("Enemy", "Enemy", 0, -4);
        MoveEnemy move = enemy.AddComponent<MoveEnemy>();
        move.DirectionMove = new Vector2(-1, 0);
        move.speed = 2;
        GameObject gun = Obj("Gun", "Untagged", 0, -4);
        gun.transform.SetParent(enemy.transform);
        EnemyWeapon weapon = gun.AddComponent<EnemyWeapon>();
        weapon.bullet = shot.transform;
        weapon.WeaponEnemy = gun.transform;
        weapon.shotReolad = 1;
        weapon.isScatter = true;
        Step();
        Run(1.5f);
        // Speed 2 to the left for 1.5 takes x from 0 to -3, checked to one decimal place.
        Assert.Equal(-3f, enemy.transform.position.x, 1);
        // No bullet has hit by 1.5; by 2.0 one has, taking DamageBullet 5 from 100, and the slider
        // shows the same 95.
        Assert.Equal(100f, hp.HP);
        Run(0.5f);
        Assert.Equal(95f, hp.HP);
        Assert.Equal(95f, hp.HPSlider.value);
    }

    [Fact]
    public void Rocket_ShowsItsWarning_ThenLaunchesAimedAtThePlayer()
    {
        Level();
        GameObject rocket = Obj("Rocket", "Enemy", 8, 0);
        rocket.AddComponent<SpriteRenderer>();
        rocket.AddComponent<PolygonCollider2D>();
        MoveEnemy move = rocket.AddComponent<MoveEnemy>();
        move.DirectionMove = new Vector2(-1, 0);
        move.speed = 4;
        rocket.AddComponent<EnemyRocket>();
        RocketManager manager = rocket.AddComponent<RocketManager>();
        manager.WarningImage = Obj("Warning", "Untagged", 9, 3).transform;
        manager.WarningImage.gameObject.SetActive(false);
        Step();
        // At 3.5 the rocket is still warning: the image stands at the rocket's own point (8, 0)
        // and movement, collider and sprite are off, so x is still 8.
        Run(3.5f);
        Assert.True(manager.WarningImage.gameObject.activeSelf);
        Assert.Equal(new Vector2(8, 0), (Vector2)manager.WarningImage.position);
        Assert.False(move.enabled || rocket.GetComponent<PolygonCollider2D>().enabled || rocket.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(8f, rocket.transform.position.x);

        // By 5.0 it has launched: the warning is hidden and those three parts are on again.
        Run(1.5f);
        Assert.False(manager.WarningImage.gameObject.activeSelf);
        Assert.True(move.enabled && rocket.GetComponent<PolygonCollider2D>().enabled && rocket.GetComponent<SpriteRenderer>().enabled);
        Vector2 way = rocket.transform.position - new Vector3(8, 0);
        // At speed 4 a distance of 3.5 to 4.5 from (8, 0) fits about one second of flight; the
        // rise over run of 0.25 is the aimed direction the check expects.
        Assert.InRange(way.magnitude, 3.5f, 4.5f);
        Assert.Equal(0.25f, way.y / way.x, 2);
    }

    [Fact]
    public void GreenIstrebitel_BoostsToRamAfterSixSeconds()
    {
        Level();
        HealhEnemy enemy = Enemy(5, 3);
        MoveEnemy move = enemy.gameObject.AddComponent<MoveEnemy>();
        move.speed = 1;
        Animator animator = enemy.gameObject.AddComponent<Animator>();
        animator.enabled = false;
        GameObject gun = Obj("Gun");
        gun.transform.SetParent(enemy.transform);
        EnemyWeapon weapon = gun.AddComponent<EnemyWeapon>();
        weapon.shotReolad = 1000;
        GreenIstrebitel green = enemy.gameObject.AddComponent<GreenIstrebitel>();
        green.HPTaran = 30;
        green.SpeedBonusTaran = 3;
        Step();
        // 5.8 and 6.1 bracket the six-second mark: before it HP is the starting 10 and the
        // animator off; after it HP is 10 + HPTaran 30 = 40, speed is 3 from 1 and the gun is
        // disabled.
        Run(5.8f);
        Assert.False(animator.enabled);
        Assert.Equal(10f, enemy.HP);
        Run(0.3f);
        Assert.True(animator.enabled);
        Assert.Equal(40f, enemy.HP);
        Assert.Equal(3f, move.speed);
        Assert.False(weapon.enabled);
    }

    [Fact]
    public void LongLaser_GrowsAndHurtsOnEachEntry_AndVertMoveTurnsBackAtItsLimits()
    {
        Level();
        GameObject laser = Obj("Laser", "Untagged", -8, -4);
        Col(laser, 1);
        LongLaserEnemy beam = laser.AddComponent<LongLaserEnemy>();
        beam.laser = laser;
        beam.gun = Obj("Gun", "Untagged", -8, -4).transform;
        beam.DamageBullet = 7;
        // Three frames with the laser touching the player take 7 only once, 100 to 93, so damage
        // comes per entry, not per frame; the x scale is expected at 4 and the laser object
        // remains.
        Step(3);
        Assert.Equal(93f, hp.HP);
        Assert.Equal(4f, laser.transform.localScale.x);
        Assert.True(laser != null);

        // The seed makes VertMove's random start repeatable.
        UnityEngine.Random.InitState(1);
        GameObject mover = Obj("Mover", "Untagged", 0, 0);
        EngineHost.SetField(mover.AddComponent<VertMove>(), "speed", 3f);
        Step();
        Vector3 moved = -mover.transform.position, back = mover.transform.right;
        // moved is the first frame's step from the origin, reversed; a cross product near 0 means
        // the step ran along transform.right, which must be tilted (y not 0).
        Assert.True(back.y != 0 && Math.Abs(moved.x * back.y - moved.y * back.x) < 1e-5f);
        float low = 0, high = 0;
        for (int i = 0; i < 1200; i++)
        {
            Step();
            low = Math.Min(low, mover.transform.position.y);
            high = Math.Max(high, mover.transform.position.y);
        }
        // Over 1200 frames y stays inside ±4.6 yet spans more than 3, so the mover turns back at
        // its limits; x ends negative.
        Assert.True(low > -4.6f && high < 4.6f && high - low > 3);
        Assert.True(mover.transform.position.x < 0);
    }

    [Fact]
    public void TurretGunsTakeTurns_AndThePulemetTurnsToItsRandomAngle()
    {
        GameObject turret = Obj("Turret");
        GameObject one = Obj("GunOne"), two = Obj("GunTwo");
        one.transform.SetParent(turret.transform);
        two.transform.SetParent(turret.transform);
        turret.AddComponent<TurrerHelper>();
        Step();
        // The second gun is active first; the two swap by 0.45 and swap back by 0.85.
        Assert.True(two.activeSelf && !one.activeSelf);
        Run(0.45f);
        Assert.True(one.activeSelf && !two.activeSelf);
        Run(0.4f);
        Assert.True(two.activeSelf && !one.activeSelf);

        GameObject pulemet = Obj("Pulemet");
        PulemetRotae rotate = pulemet.AddComponent<PulemetRotae>();
        rotate.speed = 5;
        rotate.ScattMin = 20;
        rotate.ScattMax = 30;
        Run(2);
        Vector3 right = pulemet.transform.right;
        // The angle of transform.right must land in ScattMin..ScattMax, 20 to 30 degrees, with 1
        // degree of slack each side.
        Assert.InRange(Mathf.Atan2(right.y, right.x) * Mathf.Rad2Deg, 19f, 31f);
    }

    [Fact]
    public void PlayerDamage_ShowsOnTheSlider_AndZeroHPEndsTheGame()
    {
        Level();
        Step();
        Assert.Equal(100f, hp.HPSlider.value);
        hp.SetDamagePlayer(30);
        // The slider follows at once, with no Step.
        Assert.Equal(70f, hp.HPSlider.value);
        // The cursor is hidden first so that the check can see the game-over code show it again.
        Cursor.visible = false;
        hp.SetDamagePlayer(70);
        Step();
        Assert.False(hp.gameObject.activeSelf);
        Assert.True(mu.panelGameOver.gameObject.activeSelf);
        Assert.True(Cursor.visible && mg.NoPause);
    }

    [Fact]
    public void ShieldPickupThenQ_HoldsDamageOffForAWhile()
    {
        Level();
        hp.TimeNoDamage = 3;
        BonusUsing bonus = hp.GetComponent<BonusUsing>();
        GameObject shield = Obj("Shield", "Untagged", -8, -4);
        Col(shield);
        shield.AddComponent<Shield>();
        // The pickup sets IsBonus and shows the shield icon but not the health one.
        Step(2);
        Assert.True(shield == null && hp.IsBonus && bonus.BonusImageShield.activeSelf);
        Assert.False(bonus.BonusImageHealth.activeSelf);

        EngineHost.Press(KeyCode.Q);
        Step(2);
        Assert.False(hp.IsBonus || bonus.BonusImageShield.activeSelf);
        // After Q, damage within TimeNoDamage 3 is ignored; after 3.1 the same 50 is taken.
        hp.SetDamagePlayer(50);
        Assert.Equal(100f, hp.HP);
        Run(3.1f);
        hp.SetDamagePlayer(50);
        Assert.Equal(50f, hp.HP);
    }

    [Fact]
    public void HealthPickupThenQ_Heals10WithParticles()
    {
        Level();
        BonusUsing bonus = hp.GetComponent<BonusUsing>();
        Step();
        hp.SetDamagePlayer(30);
        GameObject pickup = Obj("HealthBonus", "Untagged", -8, -4);
        Col(pickup);
        pickup.AddComponent<HealthBonus>();
        Step(2);
        Assert.True(bonus.BonusImageHealth.activeSelf && hp.IsBonus);
        Assert.False(bonus.partHealth.isPlaying);

        hp.CallNoDamage();
        EngineHost.Press(KeyCode.Q);
        Step();
        // Q uses the health bonus: 70 + 10 = 80, particles start and IsBonus clears.
        Assert.Equal(80f, hp.HP);
        Assert.True(bonus.partHealth.isPlaying);
        Assert.False(hp.IsBonus);
    }

    [Fact]
    public void Bolts_ReuseThePool_FlyOnToEndPos_AndHide()
    {
        Level();
        ManagerBolts bolts = mg.GetComponent<ManagerBolts>();
        Step();
        bolts.SpawnsBolts(4, new Vector2(0, 0));
        GameObject[] first = GameObject.FindGameObjectsWithTag("Bolt");
        Assert.Equal(4, first.Length);
        Assert.All(first, b => Assert.Equal(Vector2.zero, (Vector2)b.transform.position));
        // The first call shows 4 bolts at (0, 0); asking for 8 more leaves 10 tagged bolts, not
        // 12.
        bolts.SpawnsBolts(8, new Vector2(1, 1));
        Assert.Equal(10, GameObject.FindGameObjectsWithTag("Bolt").Length);
        Run(0.1f);
        Assert.All(first, b => Assert.NotEqual(Vector2.zero, (Vector2)b.transform.position));

        Run(1.5f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Bolt"));
        // After 1.6 all bolts are hidden and the first rests at (9, 5).
        Assert.Equal(new Vector2(9, 5), (Vector2)first[0].transform.position);
        bolts.SpawnsBolts(3, new Vector2(2, 2));
        // The next 3 bolts are the first three objects in the same order, so hidden ones are
        // reused.
        Assert.Equal(new[] { first[0], first[1], first[2] }, GameObject.FindGameObjectsWithTag("Bolt"));
    }

    [Fact]
    public void Escape_TogglesPause_ResumeCloses_AndNoPauseOnceTheLevelHasEnded()
    {
        Level();
        Pause pause = GameObject.FindGameObjectWithTag("Canvas").GetComponent<Pause>();
        Step();
        Assert.False(pause.PauseMenuPanel.activeSelf);
        EngineHost.Press(KeyCode.Escape);
        Step();
        // Escape opens the menu, sets IsPaused, shows the cursor and sets timeScale to 0, so the
        // level clock does not move during Run(1).
        Assert.True(pause.PauseMenuPanel.activeSelf && pause.IsPaused && Cursor.visible);
        Assert.Equal(0f, Time.timeScale);
        float time = lt.CurrentTime;
        Run(1);
        Assert.Equal(time, lt.CurrentTime);

        pause.OnClickResume();
        Assert.False(pause.PauseMenuPanel.activeSelf || pause.IsPaused || Cursor.visible);
        Assert.Equal(1f, Time.timeScale);
        // Two more presses open and close the menu again.
        EngineHost.Press(KeyCode.Escape);
        Step();
        EngineHost.Press(KeyCode.Escape);
        Step();
        Assert.False(pause.PauseMenuPanel.activeSelf);

        // Reaching scoreNext ends the level; after that Escape does not pause and timeScale stays
        // 1.
        mg.scoreNext = 100;
        mg.AddScore(100);
        EngineHost.Press(KeyCode.Escape);
        Step();
        Assert.False(pause.PauseMenuPanel.activeSelf || pause.IsPaused);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void DestroyZone_DestroysWhatEnters_ButThePlayer_OrOnlyDeactivates()
    {
        Level();
        // The player stands inside the zone and must survive it, while the enemy is driven in at
        // speed 10 from x -8.
        hp.transform.position = new Vector3(-12, 0);
        GameObject zone = Obj("Zone", "Untagged", -12, 0);
        zone.AddComponent<DestroyZone>();
        Col(zone, 2);
        HealhEnemy enemy = Enemy(-8, 0);
        MoveEnemy move = enemy.gameObject.AddComponent<MoveEnemy>();
        move.DirectionMove = new Vector2(-1, 0);
        move.speed = 10;
        Step();
        Assert.Contains(enemy.gameObject, mg.ObjectsList);
        Run(0.5f);
        // Within 0.5 the enemy reaches the zone, is destroyed and leaves ObjectsList.
        Assert.True(enemy == null);
        Assert.Empty(mg.ObjectsList);
        Assert.True(hp != null && hp.gameObject.activeSelf);

        GameObject solid = Obj("Solid", "Untagged", 10, 0);
        // With isDestroyObject false the enemy overlapping at 10.5 is only deactivated, yet it
        // still leaves ObjectsList.
        solid.AddComponent<DestroyZone>().isDestroyObject = false;
        Col(solid, 1, false);
        HealhEnemy other = Enemy(10.5f, 0);
        Step(2);
        Assert.True(other != null);
        Assert.False(other.gameObject.activeSelf);
        Assert.Empty(mg.ObjectsList);
    }
}
