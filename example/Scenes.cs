using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's two scenes from its scripts, as the editor's scene files would: 0 the main
/// menu, 1 the level. An object that a field names and that is not built here is a blank
/// placeholder named after the field, shared by the fields of that name.
/// </summary>
public static class Scenes
{
    const int EnemyLayer = 8;
    /// <summary>
    /// The objects whose state the host prints: the placeholders and the wizard towers.
    /// </summary>
    public static readonly List<GameObject> screen = new List<GameObject>();
    public static int loads;
    static readonly Dictionary<string, MonoBehaviour> scripts = new Dictionary<string, MonoBehaviour>();
    static readonly Dictionary<string, GameObject> placeholders = new Dictionary<string, GameObject>();
    // Shown as on a fresh install; every other placeholder object starts hidden, every text shown.
    static readonly string[] shownAtStart = { "sesacik", "MuzikAcik", "MainMenumuzik", "TutorialAcik", "OyunHiz1", "kilitshop", "kilit1", "kilit2", "kilit3", "Oyunicimuzik1", "Oyunicimuzik2", "PauseButton" };
    // In the level these parts lie inside their panel, so they show only when it does.
    static readonly string[,] panelParts = { { "GameOverEnglish", "gameoverUı" }, { "GameOverTurkce", "gameoverUı" }, { "GameoverButtonEnglish", "gameoverUı" }, { "GameoverButtonTurkce", "gameoverUı" }, { "GameOverTextEnglish", "gameoverUı" }, { "PauseMenuEnglish", "PauseUı" }, { "PauseMenuTurkce", "PauseUı" }, { "OzelGucBar", "OzelgucbarGameObject" } };
    static readonly Type[] placeholderTypes = { typeof(GameObject), typeof(Text), typeof(Image), typeof(Button), typeof(AudioSource) };

    public static void Register()
    {
        Engine.scenes[0] = MainMenu;
        Engine.scenes[1] = Level;
    }

    /// <summary>
    /// The scene's object with that script, by the script's name.
    /// </summary>
    public static MonoBehaviour Find(string script)
    {
        return scripts.TryGetValue(script, out var found) ? found : null;
    }

    static void MainMenu()
    {
        Begin();
        var menu = new GameObject("Main Menu");
        Add<Tus>(menu);
        Add<HighScore>(menu);
        Placeholders();
    }

    static void Level()
    {
        Begin();
        // Prefabs lie under an inactive parent, so they neither update nor are found in the scene.
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        var arrow = Child("Arrow", prefabs, Vector3.zero);
        arrow.SetActive(false);
        var bullet = arrow.AddComponent<Bullet>();
        var archerTower = Tower("ArcherTower", prefabs, Vector3.zero);
        var turret = archerTower.AddComponent<Turret>();
        turret.partToRotate = archerTower.transform.GetChild(0);
        turret.firePoint = archerTower.transform.GetChild(1);
        turret.bulletPrefab = arrow;
        var wizardBullet = Child("WizardBullet", prefabs, Vector3.zero).AddComponent<R_Bullet>();
        wizardBullet.ExplosionRadius = 3f;
        var impactEffect = Child("DieEffect", prefabs, Vector3.zero);

        // One prefab per enemy type, from the first seven EnemyType values.
        float[] speed = { 3f, 5f, 2f, 2f, 1.8f, 1.6f, 1.5f };
        float[] hp = { 100f, 80f, 400f, 800f, 1500f, 2500f, 4000f };
        int[] gold = { 50, 60, 150, 250, 400, 600, 900 };
        int[] lives = { 1, 1, 2, 3, 4, 5, 6 };
        var enemyPrefabs = new Enemy[7];
        for (int i = 0; i < enemyPrefabs.Length; i++)
        {
            string type = ((WaveSpawner.EnemyType)i).ToString();
            var body = Child(type, prefabs, Vector3.zero);
            body.tag = "Enemy";
            body.layer = EnemyLayer;
            body.AddComponent<Collider>();
            var enemy = enemyPrefabs[i] = body.AddComponent<Enemy>();
            enemy.hpbar = Child("hpbar", body, new Vector3(0f, 1f, 0f));
            enemy.HealthBar = Child("HealthBar", enemy.hpbar, Vector3.zero).AddComponent<Image>();
            enemy.impactEffect = impactEffect;
            enemy.speed = speed[i];
            enemy.StartEnemyHp = hp[i];
            enemy.GelenGold = gold[i];
            enemy.EksilenCan = lives[i];
            var walk = body.AddComponent(typeof(Enemy).Assembly.GetType("speed_animation" + type.Substring("SKELETON".Length)));
            walk.GetType().GetField("anim").SetValue(walk, body.AddComponent<Animation>());
        }

        var spawnPoint = new GameObject("SpawnPoint");
        var path = new GameObject("Waypoints");
        foreach (var point in new[] { new Vector3(15f, 0f, 0f), new Vector3(15f, 15f, 0f), new Vector3(30f, 15f, 0f), new Vector3(30f, 0f, 0f), new Vector3(45f, 0f, 0f) })
        {
            Child("Waypoint", path, point);
        }
        path.AddComponent<Waypoints>();

        var spawner = Add<WaveSpawner>(new GameObject("WaveSpawner"));
        spawner.enemiesParent = new GameObject("Enemies").transform;
        spawner.enemyPrefabs = enemyPrefabs;
        spawner.spawnPoints = new[] { spawnPoint.transform };
        spawner.waves = Waves();
        spawner.xsayisi = 2f;

        // Buying comes before the towers, so their Update reads the range and rate it copied this frame.
        var buying = Add<Buying>(new GameObject("Buying"));
        buying.Fiyat = 500;
        Vector3[] spots = { new Vector3(11f, 10f, 0f), new Vector3(7.5f, 4f, 0f), new Vector3(19f, 11f, 0f), new Vector3(26f, 11f, 0f), new Vector3(34f, 7.5f, 0f), new Vector3(38f, 4f, 0f), new Vector3(11f, -4f, 0f), new Vector3(22.5f, 19f, 0f), new Vector3(34f, 19f, 0f), new Vector3(42f, -4f, 0f) };
        for (int i = 0; i < spots.Length; i++)
        {
            string field = "TurretSpawnPoint" + (i == 0 ? "" : (i + 1).ToString());
            typeof(Buying).GetField(field).SetValue(buying, new GameObject(field) { transform = { position = spots[i] } }.transform);
        }
        var wizard = Add<WizardTurret>(Tower("wizardturret", null, new Vector3(18f, 5f, 0f)));
        wizard.partToRotate = wizard.transform.GetChild(0);
        wizard.firePoint = wizard.transform.GetChild(1);
        wizard.bulletPrefab = wizardBullet.gameObject;
        var wizard2 = Add<WizardTurret2>(Tower("wizardturret2", null, new Vector3(27f, 5f, 0f)));
        wizard2.partToRotate = wizard2.transform.GetChild(0);
        wizard2.firePoint = wizard2.transform.GetChild(1);
        wizard2.bulletPrefab = wizardBullet.gameObject;
        buying.wizardturret = wizard.gameObject;
        buying.wizardturret2 = wizard2.gameObject;
        screen.Add(wizard.gameObject);
        screen.Add(wizard2.gameObject);
        // The archer tower that stands from the start (Buying.OkcuSayisi starts at 1).
        UnityEngine.Object.Instantiate(archerTower, new Vector3(22.5f, 7.5f, 0f), Quaternion.identity);

        var manager = Add<GameManager>(new GameObject("GameManager"));
        manager.TurretScript = turret;
        manager.WizardTurretScript = wizard;
        manager.WizardTurretScript2 = wizard2;
        manager.GameLivesScript = Add<GameLives>(new GameObject("GameLives"));
        manager.buyingScript = buying;
        manager.BulletScript = bullet;
        manager.R_BulletScript = wizardBullet;
        manager.WaveSpawnerScript = spawner;
        manager.EnemyScript = enemyPrefabs[0];
        manager.PauseScript = Add<Pause>(new GameObject("Pause"));
        manager.Tusscript = Add<Tus>(new GameObject("Tus"));
        manager.Firepoint = archerTower;
        manager.enemyLayer = 1 << EnemyLayer;
        Add<Level_Won>(new GameObject("Level_Won"));
        var crossbowSpot = new GameObject("PlusCrossbowButton");
        crossbowSpot.AddComponent<Collider>();
        Add<PlusCrossbowButton>(crossbowSpot);
        Placeholders();
        for (int i = 0; i < panelParts.GetLength(0); i++)
        {
            placeholders[panelParts[i, 0]].transform.SetParent(placeholders[panelParts[i, 1]].transform);
        }
    }

    /// <summary>
    /// Round n plays waves[n - 1]: skeletons that grow in number, and from round 3 a second, slower
    /// group whose type moves on every third round.
    /// </summary>
    static Wave[] Waves()
    {
        var waves = new Wave[100];
        for (int round = 1; round <= waves.Length; round++)
        {
            var waveData = new List<WaveData> { new WaveData { enemyType = WaveSpawner.EnemyType.SKELETON, count = 3 + round / 2, rate = 1f } };
            if (round >= 3)
            {
                waveData.Add(new WaveData { enemyType = (WaveSpawner.EnemyType)(1 + (round / 3 - 1) % 6), count = 1 + round / 5, rate = 0.5f });
            }
            waves[round - 1] = new Wave { waveData = waveData.ToArray() };
        }
        return waves;
    }

    static void Begin()
    {
        loads++;
        scripts.Clear();
        placeholders.Clear();
        screen.Clear();
    }

    static T Add<T>(GameObject gameObject) where T : MonoBehaviour
    {
        var script = gameObject.AddComponent<T>();
        scripts.TryAdd(typeof(T).Name, script);
        return script;
    }

    static GameObject Child(string name, GameObject parent, Vector3 localPosition)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.transform.localPosition = localPosition;
        return child;
    }

    /// <summary>
    /// A tower with the part that turns to its target and the point it fires from.
    /// </summary>
    static GameObject Tower(string name, GameObject parent, Vector3 position)
    {
        var tower = new GameObject(name);
        tower.transform.position = position;
        if (parent != null)
        {
            tower.transform.SetParent(parent.transform);
        }
        Child("partToRotate", tower, Vector3.zero);
        Child("firePoint", tower, new Vector3(0f, 0f, -1f));
        return tower;
    }

    /// <summary>
    /// Points every field still empty at the placeholder of its name.
    /// </summary>
    static void Placeholders()
    {
        foreach (var script in scripts.Values)
        {
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (Array.IndexOf(placeholderTypes, field.FieldType) >= 0 && field.GetValue(script) == null)
                {
                    field.SetValue(script, Placeholder(field.Name, field.FieldType));
                }
            }
        }
    }

    static UnityEngine.Object Placeholder(string name, Type type)
    {
        if (!placeholders.TryGetValue(name, out var gameObject))
        {
            placeholders[name] = gameObject = new GameObject(name);
            gameObject.SetActive(type != typeof(GameObject) || Array.IndexOf(shownAtStart, name) >= 0);
            screen.Add(gameObject);
        }
        if (type == typeof(GameObject))
        {
            return gameObject;
        }
        return gameObject.GetComponent(type) ?? gameObject.AddComponent(type);
    }
}
