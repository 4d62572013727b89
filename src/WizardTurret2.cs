/*
 * Aims and fires a second turret in the same way as WizardTurret. Every half second it targets the
 * nearest enemy-layer collider whose center is within range, and each frame it copies the shared
 * range and fire rate, turns around z and fires on a countdown. Its shots may restart the
 * WizardSesi2 sound object by their own counter bands.
 */
using UnityEngine;
public class WizardTurret2 : MonoBehaviour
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

    public int wizard2sessayac = 7;
    void Start()
    {
        InvokeRepeating("UpdateTarget", 0f, .5f);
    }

    /// <summary>
    /// Distance ties go to the later collider because the test uses &lt;=. An enemy whose collider
    /// reaches into the sphere but whose center lies beyond rangeW gives no target.
    /// </summary>
    void UpdateTarget()
    {
        Collider[] enemies = Physics.OverlapSphere(transform.position,  rangeW, GameManager.instance.enemyLayer);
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
        // Shares range2 and firerate2 with WizardTurret, so both turrets always use the same range
        // and rate.
        rangeW = GameManager.instance.buyingScript.range2;
        firerateW = GameManager.instance.buyingScript.firerate2;
        // With no target the fire countdown pauses and resumes from where it stopped.
        if (target == null)
        {
            return;
        }
        Vector3 dir = target.position - transform.position;
        Quaternion lookRotation = Quaternion.LookRotation(dir);
        Vector3 rotation = Quaternion.Lerp(partToRotate.rotation, lookRotation, Time.deltaTime * turnspeed).eulerAngles;
        partToRotate.rotation = Quaternion.Euler(0f, 0f, rotation.z);

        if (firecountdown <= 0f)
        {

            RocketShoot();
            // Example: firerateW 5 gives a shot every 0.2 scaled seconds.
            firecountdown = 1f / firerateW;

        }
        firecountdown -= Time.deltaTime;

    }
    void RocketShoot()
    {
        // The bands do not overlap, so at most one restart happens per shot: every 13th shot for
        // rates above 2 and below 8, every 15th from 8 up, every 7th at 2 or less. Unlike
        // WizardTurret, a rate of exactly 8 falls in the top band.
        if (PlayerPrefs.GetInt("Sesackapa") > 0)
        {
            if (firerateW < 8f && firerateW > 2f && (wizard2sessayac % 13) == 0)
            {
                GameManager.instance.WizardSesi2.SetActive(false);
            }
            if (firerateW >= 8f && (wizard2sessayac % 15) == 0)
            {
                GameManager.instance.WizardSesi2.SetActive(false);
            }
            if (firerateW <= 2f && (wizard2sessayac % 7) == 0)
            {
                GameManager.instance.WizardSesi2.SetActive(false);
            }
            GameManager.instance.WizardSesi2.SetActive(true);
        }
        // Advances on every shot, even with sound off; starting at 7, the first shot qualifies
        // only in the low band.
        wizard2sessayac += 1;
        GameObject bulletGO = Instantiate(bulletPrefab, firePoint.position, firePoint.rotation);
        R_Bullet bullet = bulletGO.GetComponent<R_Bullet>();


        // The target is handed over only when the prefab carries R_Bullet.
        if (bullet != null)
        {
            bullet.Seek(target);
        }
    }

}
