// Shared setup: a cleared world before each test, and the level's common objects (the MG object,
// the Canvas with Pause, the Player) joined as a scene joins them.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The assembly turns off parallel runs because every test shares the static engine host that the
/// constructor clears.
/// </summary>
public abstract class SceneTest
{
    /// <summary>
    /// These fields are set only by Level() and stay null in tests that never call it.
    /// </summary>
    protected ManagerGame mg;
    protected ManagerUi mu;
    protected LevelTimer lt;
    protected HealthPlayer hp;
    protected GameObject[] weapons;
    protected GameObject bullet;

    protected SceneTest()
    {
        // xUnit builds a new instance for each test, so this clear runs once before every test.
        EngineHost.Clear();
    }

    /// <summary>
    /// Objects are placed at (x, y) with z left at 0.
    /// </summary>
    protected static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y);
        return go;
    }

    /// <summary>
    /// The collider is a trigger by default; pass false for a solid body such as the player or an
    /// enemy.
    /// </summary>
    protected static Collider2D Col(GameObject go, float radius = 0.5f, bool trigger = true)
    {
        Collider2D c = go.AddComponent<Collider2D>();
        c.radius = radius;
        c.isTrigger = trigger;
        return c;
    }

    /// <summary>
    /// Each frame is one EngineHost.Step; the default of one frame is enough for a Start call or a
    /// scene load to take effect.
    /// </summary>
    protected static void Step(int frames = 1)
    {
        for (int i = 0; i < frames; i++) EngineHost.Step();
    }

    protected static void Run(float seconds)
    {
        EngineHost.Run(seconds);
    }

    /// <summary>Gives each unset public GameObject, Text, Slider and Toggle field an object of its own.</summary>
    protected static T Fill<T>(T c, bool active = true) where T : Component
    {
        // Fields that already hold a value are left as they are, so callers set their own objects
        // before calling Fill.
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.GetValue(c) == null)
            {
                GameObject go = Obj(f.Name);
                // The active flag lets a test start objects hidden and then prove that the code
                // shows them.
                go.SetActive(active);
                if (f.FieldType == typeof(GameObject)) f.SetValue(c, go);
                else if (f.FieldType == typeof(Text) || f.FieldType == typeof(Slider) || f.FieldType == typeof(Toggle))
                    f.SetValue(c, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(go, null));
            }
        return c;
    }

    protected void Level()
    {
        GameObject mgo = Obj("MG", "MG");
        lt = mgo.AddComponent<LevelTimer>();
        // The timer writes to SavedLVL1NewTime, the same key the level select reads as the newest
        // time.
        lt.ThisTimerName = "SavedLVL1NewTime";
        mg = mgo.AddComponent<ManagerGame>();
        mg.ObjectsList = new List<GameObject>();
        GameObject player = Obj("Player", "Player", -8, -4);
        Col(player, 0.5f, false);
        hp = player.AddComponent<HealthPlayer>();
        hp.HPSlider = Obj("HPSlider").AddComponent<Slider>();
        mg.player = player;
        mg.HPSlider = hp.HPSlider.gameObject;
        // Fill runs after player and HPSlider are assigned, so those two are kept and only the
        // remaining null fields are filled.
        Fill(mg);
        mu = mgo.AddComponent<ManagerUi>();
        mu.panelGameOver = Obj("GameOverPanel").AddComponent<PanelGameOver>();
        // Both the game-over and win panels start hidden.
        mu.panelGameOver.gameObject.SetActive(false);
        mu.panelWinGO = Obj("WinPanel");
        mu.panelWinGO.SetActive(false);
        GameObject bolt = EngineHost.MakePrefab("Bolt");
        bolt.tag = "Bolt";
        bolt.AddComponent<SpriteRenderer>();
        bolt.AddComponent<BoltController>().EndPos = new Vector2(9, 5);
        ManagerBolts mb = mgo.AddComponent<ManagerBolts>();
        // MaxCountBolts and boltes are assigned by name through the host rather than directly.
        EngineHost.SetField(mb, "MaxCountBolts", 10);
        EngineHost.SetField(mb, "boltes", new[] { bolt });
        Obj("Canvas", "Canvas").AddComponent<Pause>().PauseMenuPanel = Obj("PauseMenu");

        BonusUsing bu = player.AddComponent<BonusUsing>();
        bu.BonusImageShield = Obj("ShieldIcon");
        bu.BonusImageHealth = Obj("HealthIcon");
        bu.partHealth = Obj("Particles").AddComponent<ParticleSystem>();
        bullet = EngineHost.MakePrefab("PlayerBullet");
        bullet.tag = "PB";
        PlayerBullet pb = bullet.AddComponent<PlayerBullet>();
        pb.speed = 10;
        pb.DamageBullet = 10;
        pb.direction = new Vector2(1, 0);
        Col(bullet, 0.2f);
        weapons = new[] { Obj("Weapon0"), Obj("Weapon1"), Obj("Weapon2") };
        // The three weapons are children of the player, but only the first gets a WeaponPlayer.
        foreach (GameObject w in weapons) w.transform.SetParent(player.transform);
        WeaponPlayer wp = weapons[0].AddComponent<WeaponPlayer>();
        wp.bullet = bullet.transform;
        wp.Weapon = weapons[0].transform;
        wp.shotReolad = 1000;
        player.AddComponent<WeaponManager>().Weapons = weapons;
    }

    /// <summary>
    /// By default an enemy has 10 health, is worth 100 score, is tagged Enemy and has a solid
    /// collider.
    /// </summary>
    protected static HealhEnemy Enemy(float x, float y, float health = 10, int score = 100, string tag = "Enemy")
    {
        GameObject go = Obj("Enemy", tag, x, y);
        go.AddComponent<SpriteRenderer>();
        Col(go, 0.5f, false);
        go.AddComponent<AddToList>();
        HealhEnemy he = go.AddComponent<HealhEnemy>();
        he.HP = health;
        he.scorePrice = score;
        return he;
    }

    protected GameObject Shot(Vector3 at)
    {
        // Shot needs Level() first, because that call creates the bullet prefab being copied.
        return Object.Instantiate(bullet, at, Quaternion.identity);
    }
}
