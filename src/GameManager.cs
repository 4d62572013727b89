using UnityEngine;

/// <summary>
/// The level's shared objects, reached by the other scripts through instance. TurretScript,
/// BulletScript, R_BulletScript and EnemyScript are the prefabs' components that the spawns and
/// pools copy from.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public Turret TurretScript;
    public WizardTurret WizardTurretScript;
    public WizardTurret2 WizardTurretScript2;
    public GameLives GameLivesScript;
    public Buying buyingScript;
    public Bullet BulletScript;
    public R_Bullet R_BulletScript;
    public WaveSpawner WaveSpawnerScript;
    public Enemy EnemyScript;
    public Pause PauseScript;
    public Tus Tusscript;
    public GameObject Firepoint;
    public LayerMask enemyLayer;

    public AudioSource Oksesi;
    public AudioSource Oksesi2;
    public AudioSource Oksesi3;
    public AudioSource Oksesi4;
    public AudioSource Oksesi5;
    public AudioSource Oksesi6;
    public AudioSource OyunBittiMuzik;
    public GameObject WizardSesi;
    public GameObject WizardSesi2;
    public GameObject Oyunicimuzik1;
    public GameObject Oyunicimuzik2;
    public GameObject PauseButton;

    // Set in Awake so that every other script can read it from Start on.
    void Awake()
    {
        instance = this;
    }
}
