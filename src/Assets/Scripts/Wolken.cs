/*
 * Moves six objects, W1 to W6, from left to right in an endless loop and shows or hides them by
 * level. Each frame, every object moves toward the right end of its own horizontal line at 0.4
 * units per second and jumps back to the left end once it arrives. The level flags of the
 * Controller on Charakter then decide whether they are visible.
 */
using UnityEngine;

public class Wolken : MonoBehaviour {

    public GameObject W1;
    public GameObject W2;
    public GameObject W3;
    public GameObject W4;
    public GameObject W5;
    public GameObject W6;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // MoveTowards never overshoots, so the position becomes exactly EndPos and the equality
        // check fires; W1, for example, covers 12 units from x -6 to 6 in 30 seconds before it
        // wraps.
        Vector3 StartPos = new Vector3(-6, 4, 0);
        Vector3 EndPos = new Vector3(6, 4, 0);
        W1.gameObject.transform.position = Vector3.MoveTowards(W1.gameObject.transform.position, EndPos, 0.4f * Time.deltaTime);
        if(W1.gameObject.transform.position == EndPos)
        {
            W1.gameObject.transform.position = StartPos;
        }

        // The other five follow the same pattern with their own height and width; W5 spans x -10
        // to 10 and takes 50 seconds per pass.
        Vector3 StartPos2 = new Vector3(-8, 2.44f, 0);
        Vector3 EndPos2 = new Vector3(8, 2.44f, 0);
        W2.gameObject.transform.position = Vector3.MoveTowards(W2.gameObject.transform.position, EndPos2, 0.4f * Time.deltaTime);
        if (W2.gameObject.transform.position == EndPos2)
        {
            W2.gameObject.transform.position = StartPos2;
        }

        Vector3 StartPos3 = new Vector3(-7, 0.5f, 0);
        Vector3 EndPos3 = new Vector3(7, 0.5f, 0);
        W3.gameObject.transform.position = Vector3.MoveTowards(W3.gameObject.transform.position, EndPos3, 0.4f * Time.deltaTime);
        if (W3.gameObject.transform.position == EndPos3)
        {
            W3.gameObject.transform.position = StartPos3;
        }

        Vector3 StartPos4 = new Vector3(-6, 1.84f, 0);
        Vector3 EndPos4 = new Vector3(6, 1.84f, 0);
        W4.gameObject.transform.position = Vector3.MoveTowards(W4.gameObject.transform.position, EndPos4, 0.4f * Time.deltaTime);
        if (W4.gameObject.transform.position == EndPos4)
        {
            W4.gameObject.transform.position = StartPos4;
        }

        Vector3 StartPos5 = new Vector3(-10, -0.21f, 0);
        Vector3 EndPos5 = new Vector3(10, -0.21f, 0);
        W5.gameObject.transform.position = Vector3.MoveTowards(W5.gameObject.transform.position, EndPos5, 0.4f * Time.deltaTime);
        if (W5.gameObject.transform.position == EndPos5)
        {
            W5.gameObject.transform.position = StartPos5;
        }

        Vector3 StartPos6 = new Vector3(-8, 3.5f, 0);
        Vector3 EndPos6 = new Vector3(8, 3.5f, 0);
        W6.gameObject.transform.position = Vector3.MoveTowards(W6.gameObject.transform.position, EndPos6, 0.4f * Time.deltaTime);
        if (W6.gameObject.transform.position == EndPos6)
        {
            W6.gameObject.transform.position = StartPos6;
        }

        // Positions are updated even while the objects are inactive, so they keep moving in levels
        // where they are hidden.
        GameObject Obj = GameObject.Find("Charakter");
        Controller Con = Obj.GetComponent<Controller>();


        // Level3 hides all six, while Level4 and Level5 show them. The checks run every frame in
        // this order, so with Level3 and Level4 both set the objects end up visible; with none of
        // these flags set, visibility is left unchanged.
        if (Con.Level3)
        {
            W1.SetActive(false);
            W2.SetActive(false);
            W3.SetActive(false);
            W4.SetActive(false);
            W5.SetActive(false);
            W6.SetActive(false);
        }

        if(Con.Level4 == true)
        {
            W1.SetActive(true);
            W2.SetActive(true);
            W3.SetActive(true);
            W4.SetActive(true);
            W5.SetActive(true);
            W6.SetActive(true);
        }

        if (Con.Level5 == true)
        {
            W1.SetActive(true);
            W2.SetActive(true);
            W3.SetActive(true);
            W4.SetActive(true);
            W5.SetActive(true);
            W6.SetActive(true);
        }
    }
}
