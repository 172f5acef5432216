/*
 * When a collider tagged "Charakter" enters, this spawns and plays a pickup particle effect at
 * this object's position, using the super coin prefab whenever the "ItemSpawner" Spawner has
 * SuperCoinArt set.
 */
using UnityEngine;

public class EinsammelCoin : MonoBehaviour {

    public ParticleSystem EinsammelCoinPrefab;
    private ParticleSystem EinsammelCoinTemp;

    public ParticleSystem EinsammelSuperCoinPrefab;
    private ParticleSystem EinsammelSuperCoinTemp;

    void OnTriggerEnter2D(Collider2D Col)
    {
        GameObject Spawn = GameObject.Find("ItemSpawner");
        Spawner Script = Spawn.GetComponent<Spawner>();
        if (Col.gameObject.tag == "Charakter")
        {
            // The two tests on one bool are exclusive, so exactly one effect is spawned per entry.
            if (Script.SuperCoinArt == false)
            {
                EinsammelCoinTemp = Instantiate(EinsammelCoinPrefab, transform.position, Quaternion.identity);
                EinsammelCoinTemp.Play();
            }
            if (Script.SuperCoinArt == true)
            {
                EinsammelSuperCoinTemp = Instantiate(EinsammelSuperCoinPrefab, transform.position, Quaternion.identity);
                EinsammelSuperCoinTemp.Play();
            }
        }

    }
}
