/*
 * When a collider tagged "Charakter" enters, this spawns and plays the pickup particle prefab at
 * this object's position.
 */
using UnityEngine;

public class Einsammeln : MonoBehaviour {

    public ParticleSystem EinsammelPrefab;
    private ParticleSystem EinsammelTemp;

    void OnTriggerEnter2D(Collider2D Col)
    {
        Debug.Log("Tessss");
        if (Col.gameObject.tag == "Charakter")
        {
        EinsammelTemp = Instantiate(EinsammelPrefab, transform.position, Quaternion.identity);
            EinsammelTemp.Play();
        }
       
    }
}
