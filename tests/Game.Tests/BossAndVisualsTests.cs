// The boss fight (shield and gun cycle, spawns, bombers, the magnet wall) and the level visuals.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BossAndVisualsTests : SceneTest
{
    [Fact]
    public void Boss_TakesTurnsShieldThenGun_AndTurnsEnemyOnceTheTurretsAreGone()
    {
        Level();
        BossManager boss = Fill(Obj("Boss").AddComponent<BossManager>());
        boss._shield = boss.Shield.AddComponent<SpriteRenderer>();
        boss.BossBody.tag = "Boss";
        Step();
        // seen gets a digit only when State changes, so repeats collapse; it starts at 1, the
        // state the prefix check expects first.
        string seen = "1";
        for (int i = 1; i <= 160; i++)
        {
            Run(0.5f);
            char state = (char)('0' + boss.State);
            if (seen[seen.Length - 1] != state) seen += state;
            // After the 50th pass the gun must be up with the shield down, and after the 90th the
            // other way round.
            if (i == 50) Assert.True(boss.Gun.activeSelf && !boss.Shield.activeSelf);
            if (i == 90) Assert.True(boss.Shield.activeSelf && !boss.Gun.activeSelf);
        }
        // The prefix 12301230 asks for the cycle 1, 2, 3, 0 to go round at least twice in that
        // order.
        Assert.StartsWith("12301230", seen);

        // Three of the four turrets go first, to check that the boss keeps its Boss tag until the
        // last one is gone; Destroy only queues the object through EngineHost.DestroyLater, so
        // each check follows a couple of steps.
        Object.Destroy(boss.Tur1);
        Object.Destroy(boss.Tur2);
        Object.Destroy(boss.Tur3);
        Step(2);
        Assert.Equal("Boss", boss.BossBody.tag);
        Object.Destroy(boss.Tur4);
        Step(2);
        Assert.Equal("Enemy", boss.BossBody.tag);
        Assert.False(boss.Spawn.activeSelf || boss.Shield.activeSelf || boss.Gun.activeSelf);
    }

    [Fact]
    public void BossBombSpawn_SpawnsBombersAndRocketsOnTheirTimers()
    {
        // The spawner sits at (7, 3), yet bombers are expected at (7, 0) and rockets at x 7 with y
        // inside MinY..MaxY, -2..2.
        BossBombSpawn spawn = Obj("Spawn", "Untagged", 7, 3).AddComponent<BossBombSpawn>();
        GameObject bomber = EngineHost.MakePrefab("Bomber"), rocket = EngineHost.MakePrefab("Rocket");
        bomber.tag = "Bomber";
        rocket.tag = "Rocket";
        spawn.RareEnemy = new[] { bomber };
        spawn.UniqueEnemy = new[] { rocket };
        spawn.TimeSpawnRareEnemy = 2;
        spawn.TimeSpawnUniqueEnemy = 1;
        spawn.SpawnPositionUniqueEnemy = new RangePostionSpawnY { MinY = -2, MaxY = 2 };
        Step();
        // With a 2 bomber timer and a 1 rocket timer, 4.05 fits bombers at 2 and 4 and rockets at
        // 1, 2, 3 and 4, hence 2 and 4; the extra 0.05 keeps the last tick inside the run.
        Run(4.05f);
        GameObject[] bombers = GameObject.FindGameObjectsWithTag("Bomber"), rockets = GameObject.FindGameObjectsWithTag("Rocket");
        Assert.Equal(2, bombers.Length);
        Assert.All(bombers, b => Assert.Equal(new Vector2(7, 0), (Vector2)b.transform.position));
        Assert.Equal(4, rockets.Length);
        Assert.All(rockets, r => Assert.True(r.transform.position.x == 7 && r.transform.position.y >= -2 && r.transform.position.y <= 2));
    }

    [Fact]
    public void Bombers_ScatterBlastZonesThatHurtThePlayer_AndShakeTheCamera()
    {
        Level();
        hp.transform.position = Vector3.zero;
        GameObject camera = Obj("Camera", "Untagged", 0, 1);
        camera.AddComponent<CameraShake>();
        GameObject plane = EngineHost.MakePrefab("Plane");
        plane.tag = "Plane";

        // The same scenario runs once with BombardirManager and Target and once with BombordirBoss
        // and TargetBoss.
        for (int i = 0; i < 2; i++)
        {
            GameObject manager = Obj("Bombardir");
            if (i == 0)
            {
                BombardirManager bombardir = manager.AddComponent<BombardirManager>();
                bombardir.Bombordir = plane.transform;
                bombardir.SpawnsPositionPredel = new Vector2(0.1f, 0.1f);
            }
            else
            {
                BombordirBoss bombardir = manager.AddComponent<BombordirBoss>();
                bombardir.Bombordir = plane.transform;
                bombardir.SpawnsPositionPredel = new Vector2(0.1f, 0.1f);
            }
            GameObject zone = Obj("Zone");
            zone.transform.SetParent(manager.transform);
            zone.AddComponent<SpriteRenderer>();
            Collider2D blast = Col(zone, 3);
            if (i == 0) zone.AddComponent<Target>();
            else zone.AddComponent<TargetBoss>();
            Step();
            // Right after the first frame the zone's collider and sprite are still off; half a
            // second later both must be on.
            Assert.False(blast.enabled || zone.GetComponent<SpriteRenderer>().enabled);
            // The plane count is cumulative: the plane from the first pass is still in the scene
            // during the second, so 1 then 2.
            Assert.Equal(i + 1, GameObject.FindGameObjectsWithTag("Plane").Length);
            Run(0.5f);
            Assert.True(blast.enabled && zone.GetComponent<SpriteRenderer>().enabled);
            // Each blast takes 10 from the player at the origin: 90 after the first pass, 80 after
            // the second.
            Assert.Equal(90f - 10 * i, hp.HP);
            Run(1.2f);
            // The camera is off (0, 1) at 1.7 and back on it by 2.5, by which time the manager
            // object is destroyed.
            Assert.NotEqual(new Vector2(0, 1), (Vector2)camera.transform.position);
            Run(0.8f);
            Assert.Equal(new Vector2(0, 1), (Vector2)camera.transform.position);
            Assert.True(manager == null);
        }
    }

    [Fact]
    public void MagnetWall_BurstsWhenBothMagnetsAreDestroyed()
    {
        Level();
        GameObject wall = Obj("Wall", "Untagged", 5, 2);
        wall.AddComponent<Rigidbody2D>();
        GameObject[] parts = { Obj("MagnitUp"), Obj("MagnitDown"), Obj("Booms"), Obj("Piece") };
        // MagnitUp, MagnitDown and Booms are children of the wall, and Piece is a child of Booms,
        // so a grandchild of the wall.
        for (int i = 0; i < 3; i++) parts[i].transform.SetParent(wall.transform);
        parts[3].transform.SetParent(parts[2].transform);
        HealhEnemy[] magnets = new HealhEnemy[2];
        for (int i = 0; i < 2; i++)
        {
            magnets[i] = Enemy(5, 1 + 2 * i);
            magnets[i].Destroed = false;
            magnets[i].transform.SetParent(wall.transform);
            magnets[i].gameObject.AddComponent<HelperStenaManger>().idMagnit = i + 1;
        }
        wall.AddComponent<StenaManger>();
        Step();
        // The start hides the three parts, makes the body kinematic and moves the wall from y 2 to
        // 0.
        Assert.False(parts[0].activeSelf || parts[1].activeSelf || parts[2].activeSelf);
        Assert.True(wall.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal(0f, wall.transform.position.y);

        magnets[0].SetDamageEnemy(10);
        Step(2);
        // One magnet down shows only MagnitUp; MagnitDown and Booms wait for the second magnet.
        Assert.True(magnets[0] == null && parts[0].activeSelf);
        Assert.False(parts[1].activeSelf || parts[2].activeSelf);
        magnets[1].SetDamageEnemy(10);
        Step(2);
        Assert.True(parts[1].activeSelf && parts[2].activeSelf);
        // The burst detaches Piece from Booms, which is why Piece still exists after the wall is
        // destroyed 0.3 later.
        Assert.Null(parts[3].transform.parent);
        Run(0.3f);
        Assert.True(wall == null && parts[3] != null);
    }

    [Fact]
    public void NextLvl_GlitchesTheCamera_AndPutsTheNextBackgroundOn()
    {
        DigitalGlitch glitch = Obj("Camera").AddComponent<DigitalGlitch>();
        ManagerLevel level = Obj("MG").AddComponent<ManagerLevel>();
        level.meshRendererBGone = Obj("BackGround").AddComponent<MeshRenderer>();
        level.BackGrounds = new[] { new Texture(), new Texture() };
        Step();
        // Each NextLvl sets the glitch to full intensity and puts the next texture on:
        // BackGrounds[0] on the first call, BackGrounds[1] on the second, after which lvlNumber is
        // 2.
        level.NextLvl();
        Assert.Equal(1f, glitch.intensity);
        Assert.Same(level.BackGrounds[0], level.meshRendererBGone.material.mainTexture);
        Run(0.5f);
        Assert.Equal(0f, glitch.intensity);
        level.NextLvl();
        Assert.Same(level.BackGrounds[1], level.meshRendererBGone.material.mainTexture);
        Assert.Equal(2, level.lvlNumber);
    }

    [Fact]
    public void Fades_ClearAsTheSceneStarts_GoBlackAtTheEnd_AndTheFinaleLoadsTheMenu()
    {
        EngineHost.RegisterScene("finale", null);
        EngineHost.RegisterScene("menu", null);
        Image fade = Obj("Fade").AddComponent<Image>(), finish = Obj("FadeFinish").AddComponent<Image>();
        fade.color = finish.color = Color.black;
        fade.gameObject.AddComponent<FadeInOut>();
        finish.gameObject.AddComponent<FadeInOutFinish>().nextScene = 1;
        // Both images start black and sceneEnd is set before the first frame, yet three later both
        // must be nearly clear.
        FadeInOut.sceneEnd = FadeInOutFinish.sceneEnd = true;
        Run(3);
        Assert.True(fade.color.a < 0.05f && finish.color.a < 0.05f);

        FadeInOut.sceneEnd = true;
        Run(3);
        Assert.True(fade.color.a > 0.95f);
        // The fade to black alone leaves the active scene at index 0; only
        // FinalFadeManager.SceneEnding is expected to lead to the scene named menu.
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Obj("Final").AddComponent<FinalFadeManager>().SceneEnding();
        Run(3);
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Background_ScrollsAndIsRestoredWhenDisabled_AndAnAnimationEndRemovesItsObject()
    {
        GameObject background = Obj("BackGround");
        MeshRenderer render = background.AddComponent<MeshRenderer>();
        render.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0, 0.25f));
        background.AddComponent<ScrollBackGoundScript>().scrollSpeed = 0.4f;
        Run(3.5f);
        // 3.5 × 0.4 gives 1.4, and the expected x of 0.4 (to two places) means the offset wraps at
        // 1; y keeps its 0.25.
        Assert.Equal(0.4f, render.sharedMaterial.GetTextureOffset("_MainTex").x, 2);
        Assert.Equal(0.25f, render.sharedMaterial.GetTextureOffset("_MainTex").y);
        // SetActive(false) calls OnDisable at once in this engine, so the restored offset is
        // checked with no Step in between.
        background.SetActive(false);
        Assert.Equal(new Vector2(0, 0.25f), render.sharedMaterial.GetTextureOffset("_MainTex"));

        DestroyAnimations boom = Obj("Boom").AddComponent<DestroyAnimations>();
        Step();
        // This is the component's own Destroy method, not Object.Destroy; the object must be gone
        // one frame later.
        boom.Destroy();
        Step();
        Assert.True(boom == null);
    }
}
