/*
 * Keeps a turret aimed at the nearest enemy in range and fires pooled Bullet objects at it. Start
 * builds a pool of 15 bullets parented to the turret, then schedules UpdateTarget every 0.2 s and
 * Guncelle every 2 s after a 3 s delay. UpdateTarget writes target, and Update reads it each frame
 * to turn partToRotate and to fire when the countdown runs out. Shoot reuses an inactive pooled
 * bullet and plays an idle shared audio source.
 */
using UnityEngine;
using System.Collections.Generic;


public class Turret : MonoBehaviour
{
    /// <summary>
    /// Set by UpdateTarget; null when no enemy is close enough, which makes Update skip aiming and
    /// firing.
    /// </summary>
    private Transform target;
    /// <summary>
    /// Starts at 0, so the first shot fires on the first frame that has a target.
    /// </summary>
    private float firecountdown = 0f;
    /// <summary>
    /// Pool size built by OklarDizisi and the number of entries Guncelle walks.
    /// </summary>
    private int okCount = 15;

    [Header("Turret Özellikleri")]
    public float range = 10f;
    public float firerate = 1f;
    
    
    [Header("Unity Ayarları")]
        
    public  string enemyTag = "Enemy";
    public Transform partToRotate;
    public GameObject bulletPrefab;
    public Transform firePoint;
    
    [Header("Turret Ayarları")]
    public float turnspeed = 10f;
    /// <summary>
    /// Filled in Start; Shoot takes the first entry whose GameObject is inactive.
    /// </summary>
    public List <Bullet> oklar = new List<Bullet>();

    void Start()
    {
        // The pool must exist before Guncelle first runs, because Guncelle indexes oklar up to
        // okCount.
        OklarDizisi();
        InvokeRepeating("Guncelle", 3f,2f);
        InvokeRepeating("UpdateTarget",0f,0.2f);
    }
    public void Guncelle()
    {
        for (int i = 0; i < okCount; i++)
        {
            
            // Copies the current shared damage onto each pooled bullet, so a damage upgrade
            // reaches bullets within about 2 s.
            oklar[i].damage = GameManager.instance.BulletScript.damage;
        }
    }

    void UpdateTarget()
    {
        // Only colliders on GameManager's enemyLayer are gathered.
        Collider[] enemys = Physics.OverlapSphere(transform.position, range, GameManager.instance.enemyLayer);
        
        GameObject[] enemiesGameObj = new GameObject[enemys.Length];
        for (int i =0; i <enemys.Length; ++i)
        {
           
            enemiesGameObj[i] = enemys[i].gameObject;
        } 

        // Starting at Infinity lets the first enemy win; with no colliders nearestEnemy stays null
        // and target is cleared.
        float shortestDistance = Mathf.Infinity;
        GameObject nearestEnemy = null;
        foreach (GameObject enemy in enemiesGameObj)
        {

            float distanceToEnemy = Vector3.Distance(transform.position, enemy.transform.position);
            if (distanceToEnemy < shortestDistance)
            {
                shortestDistance = distanceToEnemy;
                nearestEnemy = enemy;
            }
                
        }

        if (nearestEnemy != null && shortestDistance <= range)
        {
          target = nearestEnemy.transform;
        } 
        else 
        {
           target = null; 
        }
        
    }
    void OnDrawGizmosSelected ()

    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position,range);
    }

    // Update is called once per frame
    void Update()
    {
        // These values come from the buying script every frame, so inspector values hold only
        // until the first Update.
        range = GameManager.instance.buyingScript.range1;
        firerate = GameManager.instance.buyingScript.firerate1;
        if (target == null)
        {
            return ;
        } 

        Vector3 dir = target.position - transform.position;
        Quaternion lookRotation = Quaternion.LookRotation(dir);
        // Lerp by deltaTime * turnspeed eases toward the enemy; only the z angle is kept, so the
        // part spins in one plane.
        Vector3 rotation = Quaternion.Lerp(partToRotate.rotation, lookRotation, Time.deltaTime * turnspeed).eulerAngles;
        partToRotate.rotation = Quaternion.Euler(0f, 0f, rotation.z);

        if (firecountdown <= 0f)
        {
            Shoot();
            // Example: firerate 2 gives 0.5 s between shots.
            firecountdown = 1f / firerate;  
        }
        firecountdown -= Time.deltaTime;
        
    }

    void Shoot()
    {
        Bullet spawnedArrow = null;
        for (int i = 0; i < oklar.Count; i++)
        {
            if (oklar[i].gameObject.activeInHierarchy == false)
            {
                oklar[i].gameObject.SetActive(true);
                
                spawnedArrow = oklar[i];
                // Puts the bullet back at the turret-local spawn offset used when the pool was
                // built.
                spawnedArrow.transform.localPosition = new Vector3(0f,0f,-1.0f);
                break;
            }
        }
        // When all pooled bullets are active no bullet is sent, but the sound below still plays.
        if(spawnedArrow != null)
        {
            spawnedArrow.Seek(target);
        }
        // Plays the first idle source among Oksesi to Oksesi5; Oksesi6 joins only when firerate is
        // at least 5.
        if(PlayerPrefs.GetInt ("Sesackapa") > 0)
            {
                if(GameManager.instance.Oksesi.isPlaying == false)
                {
                    GameManager.instance.Oksesi.Play();
                }
                else if(GameManager.instance.Oksesi2.isPlaying == false)
                {
                    GameManager.instance.Oksesi2.Play();
                }
                else if(GameManager.instance.Oksesi3.isPlaying == false)
                {
                    GameManager.instance.Oksesi3.Play();
                }
                else if (GameManager.instance.Oksesi4.isPlaying == false)
                    {
                 GameManager.instance.Oksesi4.Play();
                    }
                else if (GameManager.instance.Oksesi5.isPlaying == false)
                {
                    GameManager.instance.Oksesi5.Play();
                }
                else if (GameManager.instance.Oksesi6.isPlaying == false && firerate >= 5f)
                {
                    GameManager.instance.Oksesi6.Play();
                }

            }

    }
    public void OklarDizisi()
    {
        for (int i = 0; i < okCount; i++)
        {
            // Each instance is parented to this turret, and the prefab must carry a Bullet
            // component; calling this again adds okCount more entries.
            GameObject oklarr = Instantiate(bulletPrefab, Vector3.zero, Quaternion.identity, transform);
            Bullet kendiOkum = oklarr.GetComponent<Bullet>();
            kendiOkum.transform.localPosition = new Vector3(0f,0f,-1.0f);
            oklar.Add(kendiOkum);
        }
    }
}
