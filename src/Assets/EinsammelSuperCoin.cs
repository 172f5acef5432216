/*
 * When a collider tagged "Charakter" hits this object, it spawns and plays the super coin particle
 * prefab at this object's position; the collision callback means this only happens with
 * non-trigger colliders.
 */
using UnityEngine;

public class EinsammelSuperCoin : MonoBehaviour
{

    public ParticleSystem EinsammelSuperCoinPrefab;
    private ParticleSystem EinsammelSuperCoinTemp;

    void OnCollisionEnter2D(Collision2D Col)
    {
        if (Col.gameObject.tag == "Charakter")
        {
            EinsammelSuperCoinTemp = Instantiate(EinsammelSuperCoinPrefab, transform.position, Quaternion.identity);
            EinsammelSuperCoinTemp.Play();
        }
    }
}
