using UnityEngine;

/// <summary>
/// The archer tower's arrow. Turret keeps fifteen of them as a pool, so an arrow is deactivated
/// after a hit instead of destroyed.
/// </summary>
public class Bullet : MonoBehaviour
{
    private Transform target;
    public float speed = 30f;
    public float damage = 50f; // Turret copies GameManager's damage into each arrow
    public float yenidamage = 50f; // every archer bought past 25 adds a twenty-fifth of it

    public void Seek(Transform _target)
    {
        target = _target;
    }

    void Update()
    {
        if (target == null)
        {
            gameObject.SetActive(false);
            return;
        }

        Vector3 dir = target.position - transform.position;
        float distanceThisFrame = speed * Time.deltaTime;

        if (dir.magnitude <= distanceThisFrame)
        {
            HitTarget();
            return;
        }

        transform.Translate(dir.normalized * distanceThisFrame, Space.World);
        transform.LookAt(target);
    }

    void HitTarget()
    {
        Enemy e = target.GetComponent<Enemy>();

        if (e != null)
        {
            e.TakeDamage(damage);
        }
        gameObject.SetActive(false);
    }
}
