/*
 * Shows an explosion animation at the click point. On each left mouse press while the Controller's
 * Tod is false, it moves GOClickPos to the click's world position with z set to 0 and fires the
 * "Explosion" trigger.
 */
using UnityEngine;

public class ClickAnim : MonoBehaviour
{
    public Animator ClickAnimator;
    public GameObject GOClickPos;
	public Vector3 ClickPosExpl;

	public Animation Expl;

    // Start is called before the first frame update
    void Start()
    {
		Expl = GetComponent<Animation>();
    }

    // Update is called once per frame
    void Update()
    {
		GameObject player = GameObject.Find("Charakter");
		Controller controller = player.GetComponent<Controller>();

		if (Input.GetMouseButtonDown(0) && !controller.Tod)
		{
			// Clicks are ignored while base layer 0 is already in the Explosion state, so a
			// running explosion is not moved partway through.
			if (!ClickAnimator.GetCurrentAnimatorStateInfo(0).IsName("Explosion"))
			{
				ClickPosExpl = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				ClickPosExpl = new Vector3(ClickPosExpl.x, ClickPosExpl.y, 0);

				GOClickPos.transform.position = ClickPosExpl;
				ClickAnimator.SetTrigger("Explosion");
			}
		}
	}
}
