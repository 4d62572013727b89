/*
 * Aims and fires a turret. Every half second UpdateTarget picks the nearest collider on
 * GameManager's enemy layer within range. Update copies range and fire rate from the shared buying
 * script, turns toward the target around z and fires on a countdown. RocketShoot may restart a
 * sound object and launches a bullet that seeks the target.
 */
using UnityEngine;
public class WizardTurret : MonoBehaviour
{
    [Header("Turret Özellikleri")]
    public float rangeW = 6f;
    public float firerateW = 1f;
    private Transform target;

    [Header("Unity Ayarları")]
    public string enemyTag = "Enemy";
    public Transform partToRotate;
    private float firecountdown;
    [Header("Turret Ayarları")]
    public float turnspeed = 10f;
   

    public GameObject bulletPrefab;
    public Transform firePoint;
    public int wizardsessayac = 10;
    void Start()
    {
        InvokeRepeating("UpdateTarget", 0f, .5f);
    }

    /// <summary>
    /// Distance ties go to the later collider because the test uses &lt;=. OverlapSphere finds
    /// colliders that reach into the sphere, but the target's center must lie within rangeW, so an
    /// enemy that only touches the edge gives no target.
    /// </summary>
    void UpdateTarget()
    {
        Collider[] enemies = Physics.OverlapSphere(transform.position, rangeW,GameManager.instance.enemyLayer);
        GameObject[] enemiesGameObj = new GameObject[enemies.Length];
        for (int j = 0; j < enemies.Length; j++)
        {
            enemiesGameObj[j] = enemies[j].gameObject;
        }
        float shortesDistance = float.PositiveInfinity;
        GameObject nearestEnemy = null;
        foreach (GameObject enemy in enemiesGameObj)
        {

            float distanceToEnemy = Vector3.Distance(transform.position, enemy.transform.position);
            if (distanceToEnemy <= shortesDistance)
            {
                shortesDistance = distanceToEnemy;

                nearestEnemy = enemy;
            }
        }
        if (nearestEnemy != null && shortesDistance <= rangeW)
        {
            target = nearestEnemy.transform;
        }
        else
        {
            target = null;
        }
    }
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, rangeW);
    }

    void Update()
    {
        // Overwrites the inspector values every frame; this turret and WizardTurret2 read the same
        // range2 and firerate2.
        rangeW = GameManager.instance.buyingScript.range2;
        firerateW = GameManager.instance.buyingScript.firerate2;
        // With no target the fire countdown pauses, and it resumes from where it stopped when a
        // new target is found.
        if (target == null)
        {
            return;
        }
        Vector3 dir = target.position - transform.position;
        Quaternion lookRotation = Quaternion.LookRotation(dir);
        Vector3 rotation = Quaternion.Lerp(partToRotate.rotation, lookRotation, Time.deltaTime * turnspeed).eulerAngles;
        // Only the z angle of the blended rotation is kept; with turnspeed 10 at 60 fps, each
        // frame moves about a sixth of the way toward the target direction.
        partToRotate.rotation = Quaternion.Euler(0f, 0f, rotation.z);

        if (firecountdown <= 0f)
        {

            RocketShoot();
            // Example: firerateW 4 gives a shot every 0.25 scaled seconds.
            firecountdown = 1f / firerateW;

        }
        firecountdown -= Time.deltaTime;

    }
    void RocketShoot()
    {
        // With sound on, WizardSesi is switched off and then on only when the counter hits its
        // band's modulus: every 10th shot for rates above 2 up to 8, every 13th above 8, every 5th
        // at 2 or less. The counter starts at 10, so the first shot qualifies in the middle and
        // low bands, and it advances only while sound is on.
        if (PlayerPrefs.GetInt("Sesackapa") > 0)
        {
            if (firerateW <= 8f && firerateW > 2f && (wizardsessayac % 10) == 0)
            {
                GameManager.instance.WizardSesi.SetActive(false);
            }

            else if (firerateW > 8f && (wizardsessayac % 13) == 0)
            {
                GameManager.instance.WizardSesi.SetActive(false);
            }
            else if(firerateW <= 2f && (wizardsessayac % 5) == 0)
            {
                GameManager.instance.WizardSesi.SetActive(false);
            }
            wizardsessayac++;
            GameManager.instance.WizardSesi.SetActive(true);
        }
        GameObject bulletGO = Instantiate(bulletPrefab, firePoint.position, firePoint.rotation);
        R_Bullet bullet = bulletGO.GetComponent<R_Bullet>();


        // The target is handed over only when the prefab carries R_Bullet.
        if (bullet != null)
        {
            bullet.Seek(target);
        }
    }

}
