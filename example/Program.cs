// The start: plays the engine's part for level 1 on the engine stand-in (stubs/UnityEngine). It
// registers one level scene, built from the game's own classes with their fields set as a scene file
// sets them, loads it and runs frames until the level is won or the player's HP runs out.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static ManagerGame mg;
    static ManagerUi mu;
    static LevelTimer lt;
    static HealthPlayer player;

    static void Main()
    {
        EngineHost.RegisterScene("1-1", BuildLevel);
        SceneManager.LoadScene(0);
        EngineHost.Step();
        Console.WriteLine("Level " + SceneManager.GetActiveScene().name + ", saved points (PPTS) at start: " + PlayerPrefs.GetFloat("PPTS"));

        float nextPrint = 1;
        while (!mu.panelWinGO.activeSelf && !mu.panelGameOver.gameObject.activeSelf && Time.time < 120)
        {
            EngineHost.Step();
            if (Time.time >= nextPrint)
            {
                Console.WriteLine("time " + lt.CurrentTime.ToString("0.0") + " s, score " + mg.Score + ", progress " + mg.textProc.text + ", player HP " + player.HP);
                nextPrint += 1;
            }
        }

        if (mu.panelWinGO.activeSelf)
            Console.WriteLine("Level won: kills " + mg.WinKill.text + ", points " + mg.WinPTS.text + ", time " + mg.WinTime.text);
        else if (mu.panelGameOver.gameObject.activeSelf)
            Console.WriteLine("Game over: kills " + mu.panelGameOver.countKill + ", score " + mg.Score);
        else
            Console.WriteLine("Time is up");
        Console.WriteLine("Saved time (SavedLVL1NewTime): " + PlayerPrefs.GetFloat("SavedLVL1NewTime") + ", saved points (PPTS): " + PlayerPrefs.GetFloat("PPTS"));
    }

    static Text NewText(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static void Trigger(GameObject go, float radius)
    {
        Collider2D collider = go.AddComponent<Collider2D>();
        collider.isTrigger = true;
        collider.radius = radius;
    }

    static void BuildLevel()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<CameraShake>();
        camera.AddComponent<DigitalGlitch>();
        new GameObject("FirstActivation").AddComponent<FirstActivation>();

        GameObject background = new GameObject("BackGround");
        background.AddComponent<MeshRenderer>();

        GameObject canvas = new GameObject("Canvas") { tag = "Canvas" };
        canvas.AddComponent<Pause>().PauseMenuPanel = new GameObject("PauseMenu");

        // Prefabs: bullets, bolt and enemy
        GameObject bullet = EngineHost.MakePrefab("PlayerBullet");
        PlayerBullet pb = bullet.AddComponent<PlayerBullet>();
        pb.speed = 10;
        pb.DamageBullet = 10;
        pb.direction = new Vector2(1, 0);
        Trigger(bullet, 0.2f);

        GameObject enemyBullet = EngineHost.MakePrefab("EnemyBullet");
        EnemyBullet eb = enemyBullet.AddComponent<EnemyBullet>();
        eb.speed = 4;
        eb.DamageBullet = 1;
        eb.direction = new Vector2(1, 0);
        Trigger(enemyBullet, 0.2f);

        GameObject bolt = EngineHost.MakePrefab("Bolt");
        bolt.AddComponent<SpriteRenderer>();
        bolt.AddComponent<BoltController>().EndPos = new Vector2(8, 4.5f);

        GameObject enemy = EngineHost.MakePrefab("Enemy");
        enemy.tag = "Enemy";
        enemy.transform.rotation = Quaternion.Euler(0, 0, 180);
        enemy.AddComponent<SpriteRenderer>();
        enemy.AddComponent<Collider2D>();
        enemy.AddComponent<AddToList>();
        MoveEnemy move = enemy.AddComponent<MoveEnemy>();
        move.DirectionMove = new Vector2(1, 0);
        move.speed = 1;
        HealhEnemy health = enemy.AddComponent<HealhEnemy>();
        health.HP = 20;
        health.scorePrice = 100;
        health.Id_Booms = 0;
        GameObject gun = new GameObject("Gun");
        gun.transform.SetParent(enemy.transform);
        EnemyWeapon weapon = gun.AddComponent<EnemyWeapon>();
        weapon.bullet = enemyBullet.transform;
        weapon.WeaponEnemy = gun.transform;
        weapon.shotReolad = 3;

        // The game manager and its UI
        GameObject mgObject = new GameObject("MG") { tag = "MG" };
        mg = mgObject.AddComponent<ManagerGame>();
        mg.txtScore = NewText("Score");
        mg.txtTime = NewText("Time");
        mg.txtScoreGO = NewText("ScoreGameOver");
        mg.WinKill = NewText("WinKill");
        mg.WinPTS = NewText("WinPTS");
        mg.WinTime = NewText("WinTime");
        mg.PausePTS = NewText("PausePTS");
        mg.PauseTime = NewText("PauseTime");
        mg.textProc = NewText("Progress");
        mg.textProcVis = NewText("ProgressVisible");
        mg.Prog_slider = new GameObject("ProgressSlider").AddComponent<Slider>();
        mg.SchoreBar = mg.Prog_slider.gameObject;
        mg.PauseButton = new GameObject("PauseButton");
        mg.ObjectsList = new List<GameObject>();
        mg.scoreNext = 1000;
        mu = mgObject.AddComponent<ManagerUi>();
        mu.panelGameOver = new GameObject("GameOverPanel").AddComponent<PanelGameOver>();
        mu.panelGameOver.gameObject.SetActive(false);
        mu.panelWinGO = new GameObject("WinPanel");
        mu.panelWinGO.SetActive(false);
        lt = mgObject.AddComponent<LevelTimer>();
        lt.ThisTimerName = "SavedLVL1NewTime";
        ManagerBolts bolts = mgObject.AddComponent<ManagerBolts>();
        EngineHost.SetField(bolts, "MaxCountBolts", 30);
        EngineHost.SetField(bolts, "boltes", new[] { bolt });
        EngineHost.SetField(bolts, "defPosbolts", new Vector2(0, -20));
        ManagerLevel level = mgObject.AddComponent<ManagerLevel>();
        level.meshRendererBGone = background.GetComponent<MeshRenderer>();
        level.BackGrounds = new[] { new Texture() };

        // The player
        GameObject playerObject = new GameObject("Player") { tag = "Player" };
        playerObject.transform.position = new Vector3(-6, 0);
        playerObject.AddComponent<Collider2D>();
        player = playerObject.AddComponent<HealthPlayer>();
        player.HPSlider = new GameObject("HPSlider").AddComponent<Slider>();
        mg.HPSlider = player.HPSlider.gameObject;
        mg.player = playerObject;
        BonusUsing bonus = playerObject.AddComponent<BonusUsing>();
        bonus.BonusImageShield = new GameObject("ShieldIcon");
        bonus.BonusImageHealth = new GameObject("HealthIcon");
        GameObject particles = new GameObject("HealthParticles");
        particles.transform.SetParent(playerObject.transform);
        bonus.partHealth = particles.AddComponent<ParticleSystem>();
        GameObject weapon0 = new GameObject("Weapon0");
        weapon0.transform.SetParent(playerObject.transform);
        WeaponPlayer wp = weapon0.AddComponent<WeaponPlayer>();
        wp.bullet = bullet.transform;
        wp.Weapon = weapon0.transform;
        playerObject.AddComponent<WeaponManager>().Weapons = new[] { weapon0 };

        // A wave of enemies coming at the player, and the destroy zone behind the player
        for (int i = 0; i < 12; i++)
            UnityEngine.Object.Instantiate(enemy, new Vector3(4 + 2.5f * i, 0), enemy.transform.rotation);
        GameObject zone = new GameObject("DestroyZone");
        zone.transform.position = new Vector3(-11, 0);
        zone.AddComponent<DestroyZone>();
        Trigger(zone, 3);
    }
}
