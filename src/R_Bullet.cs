/*
 * Moves a projectile toward the target set by Seek. On arrival it either damages that one enemy
 * or, when ExplosionRadius is positive, damages every Enemy-tagged collider inside that radius.
 */
using UnityEngine;

public class R_Bullet : MonoBehaviour
{
    private Transform target; // mermimiz hedefe dönüyor
    public float ExplosionRadius; //blast crossbow tower basit patlama
    public float speed = 20f; // mermi hedefe gidiyorken ki speed
    public int rdamage = 50; //blast crossbow tower 
    public int RocketDamage = 10; //ortak

    public int wizardsessayac=2;
    

    public void Seek(Transform _target) //hedefim nerede
    {
        target = _target;
    }

    // ok hedefe kendisi bakıyor
    void Update()
    {

        // With no enemies left, the bullet hides itself and stops the five arrow sounds; the rest
        // of Update still runs this frame.
        if (GameManager.instance.WaveSpawnerScript.EnemiesAlive == 0)
        {
            gameObject.SetActive(false);
            GameManager.instance.Oksesi.Stop();
            GameManager.instance.Oksesi2.Stop();
            GameManager.instance.Oksesi3.Stop();
            GameManager.instance.Oksesi4.Stop();
            GameManager.instance.Oksesi5.Stop();

        }



        // A destroyed target compares equal to null in Unity, so the bullet is destroyed along
        // with it.
        if (target == null)
        {
            Destroy(gameObject);
            return;
        }

        Vector3 dir = target.position - transform.position;
        float distanceThisFrame = speed * Time.deltaTime;

        // Counts as a hit when this frame's step would reach or pass the target, so a fast bullet
        // cannot overshoot.
        if (dir.magnitude <= distanceThisFrame)
        {
            HitTarget();
            return;
        }

        transform.Translate(dir.normalized * distanceThisFrame, Space.World);
        transform.LookAt(target);
    }

    /// <summary>
    /// A single hit uses rdamage. An explosion uses RocketDamage on each enemy in range and reaches
    /// the target only if its collider lies inside the sphere.
    /// </summary>
    void HitTarget()
    {
        if (ExplosionRadius > 0f)
        {
            Explode();
        }
        else
        {
            Damage(target);
        }
        Destroy(gameObject);
    }

    void Damage(Transform enemy)
    {
        Enemy e = enemy.GetComponent<Enemy>();

        if (e != null)
        {
            e.TakeDamage(rdamage);
        }
    }

    void Explode()
    {
        Collider[] colliders = Physics.OverlapSphere(transform.position, ExplosionRadius);
        foreach (Collider collider in colliders)
        {
            if (collider.tag == "Enemy")
            {
                RocketBulletDamage(collider.transform);
            }
        }
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, ExplosionRadius);
    }

    void RocketBulletDamage(Transform enemy)
    {
        Enemy e = enemy.GetComponent<Enemy>();

        if (e != null)
        {
            e.TakeDamage(RocketDamage);
        }
    }
}
