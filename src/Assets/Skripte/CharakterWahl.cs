/*
 * Switches the active character in a nine-slot selection panel. Each CharN method first checks
 * that character's CNBought flag in PlayerPrefs. If the flag is 1, it sets the matching CharakterN
 * flag and clears the other eight, resizes the BoxCollider2D on Charakter, moves the Right1 marker
 * onto that slot, and switches the animator of the Controller on the object named "Charakter" to
 * that character's trigger. Otherwise it shows that character's buy button, hides every other buy
 * button, and shows again the locks of the other characters not yet bought. Char1 has no such
 * branch because it marks itself bought first.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharakterWahl : MonoBehaviour
{

	/// <summary>
	/// Player object whose BoxCollider2D is resized on each selection. The animator is reached
	/// separately, through GameObject.Find("Charakter") and the Controller on it.
	/// </summary>
	public GameObject Charakter;
	/// <summary>
	/// Selection marker. Its x is -220, 0 or 220 for the three columns, and its y is 406.6, 81.2 or
	/// -244.26 for the three rows.
	/// </summary>
	public GameObject Right1;

	/// <summary>
	/// Lock overlays. A purchase branch shows each of these again only while that character's
	/// CNBought flag is still 0, so bought characters are not relocked.
	/// </summary>
	public GameObject Locked2;
	public GameObject Locked3;
	public GameObject Locked4;
	public GameObject Locked5;
	public GameObject Locked6;
	public GameObject Locked7;
	public GameObject Locked8;
	public GameObject Locked9;

	/// <summary>
	/// Buy buttons. Each purchase branch activates one of them and deactivates the other seven.
	/// </summary>
	public GameObject Buy2;
	public GameObject Buy3;
	public GameObject Buy4;
	public GameObject Buy5;
	public GameObject Buy6;
	public GameObject Buy7;
	public GameObject Buy8;
	public GameObject Buy9;

	/// <summary>
	/// All nine flags are false until a character is chosen. Each selecting branch assigns all
	/// nine, so exactly one is true after any successful selection.
	/// </summary>
	public bool Charakter1;
	public bool Charakter2;
	public bool Charakter3;
	public bool Charakter4;
	public bool Charakter5;
	public bool Charakter6;
	public bool Charakter7;
	public bool Charakter8;
	public bool Charakter9;

	public void Char1()
	{
		// Writing the flag just before testing it makes the test always pass. The first character
		// can therefore always be selected, and this method has no purchase branch.
		PlayerPrefs.SetInt("C1Bought", 1);
		if (PlayerPrefs.GetInt("C1Bought") == 1)
		{
			Charakter1 = true;
			Charakter2 = false;
			Charakter3 = false;
			Charakter4 = false;
			Charakter5 = false;
			Charakter6 = false;
			Charakter7 = false;
			Charakter8 = false;
			Charakter9 = false;

			// Collider width depends on the character: 0.85 for slots 1 to 5 and 8, 1.0 for slot
			// 7, and 1.96 for slots 6 and 9, all with height 0.68. The z of the Vector3 is dropped
			// when it is assigned to the Vector2 size.
			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			boxCollider.size = new Vector3(0.85f, 0.68f, 1f);

			// The Controller is fetched on every call. If no object is named Charakter, the next
			// line throws after the flags and collider have already changed.
			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			Right1.SetActive(true);
			// Top row, left column. Char2 and Char3 keep this y and move x to 0 and 220.
			Right1.transform.localPosition = new Vector3(-220f, 406.59998f, 0f);

			// Every other character's trigger is reset before the new one is set. Without this, a
			// trigger still pending from an earlier click could fire after this one and switch the
			// animator to the wrong character.
			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char8");
			controll.CharakterAnim.ResetTrigger("Char9");

			// Trigger names do not follow the method names. Slots 2 to 5 use "Frog", "Yellow",
			// "Cow" and "Marien", and the other slots use "CharN".
			controll.CharakterAnim.SetTrigger("Char1");
		}
	}

	public void Char2()
	{
		// Only a stored 1 selects the character. A missing key reads as 0 and falls through to the
		// purchase branch.
		if (PlayerPrefs.GetInt("C2Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = true;
			Charakter3 = false;
			Charakter4 = false;
			Charakter5 = false;
			Charakter6 = false;
			Charakter7 = false;
			Charakter8 = false;
			Charakter9 = false;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			boxCollider.size = new Vector3(0.85f, 0.68f, 1f);

			// The Controller is looked up only in the selecting branch, so the purchase branch
			// below never needs an object named Charakter.
			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			Right1.SetActive(true);
			Right1.transform.localPosition = new Vector3(0f, 406.59998f, 0f);

			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char8");
			controll.CharakterAnim.ResetTrigger("Char9");

			controll.CharakterAnim.SetTrigger("Frog");
		}
		else
		{
			// Purchase branch: it shows this character's buy button and hides its own lock so the
			// button is not covered.
			Buy2.SetActive(true);
			Locked2.SetActive(false);

			// Hiding the other seven buy buttons leaves a single offer open when the player clicks
			// from one locked character to another.
			Buy3.SetActive(false);
			Buy4.SetActive(false);
			Buy5.SetActive(false);
			Buy6.SetActive(false);
			Buy7.SetActive(false);
			Buy8.SetActive(false);
			Buy9.SetActive(false);


			// Each other lock is checked against its own flag. An unbought character's lock is
			// switched on whether or not it was already showing.
			if (PlayerPrefs.GetInt("C3Bought") == 0)
			{
				Locked3.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C4Bought") == 0)
			{
				Locked4.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C5Bought") == 0)
			{
				Locked5.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C6Bought") == 0)
			{
				Locked6.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C7Bought") == 0)
			{
				Locked7.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C8Bought") == 0)
			{
				Locked8.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C9Bought") == 0)
			{
				Locked9.SetActive(true);
			}
		}
	}

	public void Char3()
	{

		// Same structure as Char2, using slot 3's flag, the right-hand marker x of 220 and the
		// "Yellow" trigger.
		if (PlayerPrefs.GetInt("C3Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = false;
			Charakter3 = true;
			Charakter4 = false;
			Charakter5 = false;
			Charakter6 = false;
			Charakter7 = false;
			Charakter8 = false;
			Charakter9 = false;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			boxCollider.size = new Vector3(0.85f, 0.68f, 1f);

			Right1.SetActive(true);
			// Top row, right column.
			Right1.transform.localPosition = new Vector3(220f, 406.59998f, 0f);

			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char8");
			controll.CharakterAnim.ResetTrigger("Char9");

			controll.CharakterAnim.SetTrigger("Yellow");
		}
		else
		{
			// Locked3 is hidden without checking its flag, because Buy3 takes its place on screen.
			Buy3.SetActive(true);
			Locked3.SetActive(false);

			Buy2.SetActive(false);
			Buy4.SetActive(false);
			Buy5.SetActive(false);
			Buy6.SetActive(false);
			Buy7.SetActive(false);
			Buy8.SetActive(false);
			Buy9.SetActive(false);

			// This check restores a lock hidden by an earlier purchase branch. For example,
			// clicking locked slot 2 and then locked slot 3 shows Locked2 again and leaves Locked3
			// hidden under Buy3.
			if (PlayerPrefs.GetInt("C2Bought") == 0)
			{
				Locked2.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C4Bought") == 0)
			{
				Locked4.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C5Bought") == 0)
			{
				Locked5.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C6Bought") == 0)
			{
				Locked6.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C7Bought") == 0)
			{
				Locked7.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C8Bought") == 0)
			{
				Locked8.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C9Bought") == 0)
			{
				Locked9.SetActive(true);
			}
		}
	}

	public void Char4()
	{

		if (PlayerPrefs.GetInt("C4Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = false;
			Charakter3 = false;
			Charakter4 = true;
			Charakter5 = false;
			Charakter6 = false;
			Charakter7 = false;
			Charakter8 = false;
			Charakter9 = false;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			boxCollider.size = new Vector3(0.85f, 0.68f, 1f);

			Right1.SetActive(true);
			// The middle row starts here: the marker y drops to 81.2 and x returns to -220.
			Right1.transform.localPosition = new Vector3(-220f, 81.2f, 0f);

			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char8");
			controll.CharakterAnim.ResetTrigger("Char9");

			controll.CharakterAnim.SetTrigger("Cow");
		}
		else
		{
			// This branch runs whenever C4Bought is anything other than 1, including a missing key
			// or a stored value such as 2.
			Buy4.SetActive(true);
			Locked4.SetActive(false);

			Buy3.SetActive(false);
			Buy2.SetActive(false);
			Buy5.SetActive(false);
			Buy6.SetActive(false);
			Buy7.SetActive(false);
			Buy8.SetActive(false);
			Buy9.SetActive(false);

			if (PlayerPrefs.GetInt("C3Bought") == 0)
			{
				Locked3.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C2Bought") == 0)
			{
				Locked2.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C5Bought") == 0)
			{
				Locked5.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C6Bought") == 0)
			{
				Locked6.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C7Bought") == 0)
			{
				Locked7.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C8Bought") == 0)
			{
				Locked8.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C9Bought") == 0)
			{
				Locked9.SetActive(true);
			}
		}
	}

	public void Char5()
	{

		if (PlayerPrefs.GetInt("C5Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = false;
			Charakter3 = false;
			Charakter4 = false;
			Charakter5 = true;
			Charakter6 = false;
			Charakter7 = false;
			Charakter8 = false;
			Charakter9 = false;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			boxCollider.size = new Vector3(0.85f, 0.68f, 1f);

			Right1.SetActive(true);
			// Middle row, centre column: (0, 81.2).
			Right1.transform.localPosition = new Vector3(0f, 81.2f, 0f);

			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char8");
			controll.CharakterAnim.ResetTrigger("Char9");

			// Each method resets exactly the eight triggers other than its own. A tenth character
			// would therefore need its reset call added to all nine methods, and its trigger added
			// to its own.
			controll.CharakterAnim.SetTrigger("Marien");
		}
		else
		{
			Buy5.SetActive(true);
			Locked5.SetActive(false);

			Buy3.SetActive(false);
			Buy4.SetActive(false);
			Buy2.SetActive(false);
			Buy6.SetActive(false);
			Buy7.SetActive(false);
			Buy8.SetActive(false);
			Buy9.SetActive(false);

			if (PlayerPrefs.GetInt("C3Bought") == 0)
			{
				Locked3.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C4Bought") == 0)
			{
				Locked4.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C2Bought") == 0)
			{
				Locked2.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C6Bought") == 0)
			{
				Locked6.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C7Bought") == 0)
			{
				Locked7.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C8Bought") == 0)
			{
				Locked8.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C9Bought") == 0)
			{
				Locked9.SetActive(true);
			}
		}
	}

	public void Char6()
	{

		// Selecting branches never touch the Buy or Locked objects. A buy button left open by an
		// earlier purchase branch stays visible after a bought character is selected.
		if (PlayerPrefs.GetInt("C6Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = false;
			Charakter3 = false;
			Charakter4 = false;
			Charakter5 = false;
			Charakter6 = true;
			Charakter7 = false;
			Charakter8 = false;
			Charakter9 = false;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			// Slot 6 widens the collider to 1.96 but keeps the height at 0.68. That is more than
			// twice the default width of 0.85.
			boxCollider.size = new Vector3(1.96f, 0.68f, 1f);

			Right1.SetActive(true);
			// Middle row, right column.
			Right1.transform.localPosition = new Vector3(220f, 81.2f, 0f);

			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char8");
			controll.CharakterAnim.ResetTrigger("Char9");

			controll.CharakterAnim.SetTrigger("Char6");
		}
		else
		{
			Buy6.SetActive(true);
			Locked6.SetActive(false);

			Buy3.SetActive(false);
			Buy4.SetActive(false);
			Buy5.SetActive(false);
			Buy2.SetActive(false);
			Buy7.SetActive(false);
			Buy8.SetActive(false);
			Buy9.SetActive(false);

			if (PlayerPrefs.GetInt("C3Bought") == 0)
			{
				Locked3.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C4Bought") == 0)
			{
				Locked4.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C2Bought") == 0)
			{
				Locked2.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C5Bought") == 0)
			{
				Locked5.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C7Bought") == 0)
			{
				Locked7.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C8Bought") == 0)
			{
				Locked8.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C9Bought") == 0)
			{
				Locked9.SetActive(true);
			}
		}
	}

	public void Char7()
	{

		// The flag is read from PlayerPrefs on every click, so a purchase made earlier in the same
		// session makes this branch available at once.
		if (PlayerPrefs.GetInt("C7Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = false;
			Charakter3 = false;
			Charakter4 = false;
			Charakter5 = false;
			Charakter6 = false;
			Charakter7 = true;
			Charakter8 = false;
			Charakter9 = false;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			// Slot 7 uses a width of 1.0, between the default 0.85 and the 1.96 of slots 6 and 9.
			boxCollider.size = new Vector3(1f, 0.68f, 1f);


			Right1.SetActive(true);
			// The bottom row starts here, at y -244.26.
			Right1.transform.localPosition = new Vector3(-220f, -244.26001f, 0f);

			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char8");
			controll.CharakterAnim.ResetTrigger("Char9");

			controll.CharakterAnim.SetTrigger("Char7");
		}
		else
		{
			Buy7.SetActive(true);
			Locked7.SetActive(false);

			Buy3.SetActive(false);
			Buy4.SetActive(false);
			Buy5.SetActive(false);
			Buy2.SetActive(false);
			Buy6.SetActive(false);
			Buy8.SetActive(false);
			Buy9.SetActive(false);

			if (PlayerPrefs.GetInt("C3Bought") == 0)
			{
				Locked3.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C4Bought") == 0)
			{
				Locked4.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C2Bought") == 0)
			{
				Locked2.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C5Bought") == 0)
			{
				Locked5.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C6Bought") == 0)
			{
				Locked6.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C8Bought") == 0)
			{
				Locked8.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C9Bought") == 0)
			{
				Locked9.SetActive(true);
			}
		}
	}

	public void Char8()
	{
		// Example: with C8Bought = 1 this sets Charakter8, a 0.85-wide collider, the marker at (0,
		// -244.26) and the "Char8" trigger. With C8Bought = 0 it shows Buy8 and hides Locked8.
		if (PlayerPrefs.GetInt("C8Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = false;
			Charakter3 = false;
			Charakter4 = false;
			Charakter5 = false;
			Charakter6 = false;
			Charakter7 = false;
			Charakter8 = true;
			Charakter9 = false;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			// Slot 8 returns to the default width. Switching to it from slot 6 or 7 shrinks the
			// collider again.
			boxCollider.size = new Vector3(0.85f, 0.68f, 1f);

			Right1.SetActive(true);
			Right1.transform.localPosition = new Vector3(0f, -244.26001f, 0f);

			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char9");

			controll.CharakterAnim.SetTrigger("Char8");
		}
		else
		{
			Buy8.SetActive(true);
			Locked8.SetActive(false);

			Buy3.SetActive(false);
			Buy4.SetActive(false);
			Buy5.SetActive(false);
			Buy2.SetActive(false);
			Buy6.SetActive(false);
			Buy7.SetActive(false);
			Buy9.SetActive(false);

			if (PlayerPrefs.GetInt("C3Bought") == 0)
			{
				Locked3.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C4Bought") == 0)
			{
				Locked4.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C2Bought") == 0)
			{
				Locked2.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C5Bought") == 0)
			{
				Locked5.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C6Bought") == 0)
			{
				Locked6.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C7Bought") == 0)
			{
				Locked7.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C9Bought") == 0)
			{
				Locked9.SetActive(true);
			}
		}
	}

	public void Char9()
	{
		if (PlayerPrefs.GetInt("C9Bought") == 1)
		{
			Charakter1 = false;
			Charakter2 = false;
			Charakter3 = false;
			Charakter4 = false;
			Charakter5 = false;
			Charakter6 = false;
			Charakter7 = false;
			Charakter8 = false;
			Charakter9 = true;

			BoxCollider2D boxCollider = Charakter.GetComponent<BoxCollider2D>();
			boxCollider.size = new Vector3(1.96f, 0.68f, 1f);

			Right1.SetActive(true);
			// Bottom row, right column, the last of the nine marker positions.
			Right1.transform.localPosition = new Vector3(220f, -244.26001f, 0f);

			GameObject player = GameObject.Find("Charakter");
			Controller controll = player.GetComponent<Controller>();

			controll.CharakterAnim.ResetTrigger("Frog");
			controll.CharakterAnim.ResetTrigger("Yellow");
			controll.CharakterAnim.ResetTrigger("Cow");
			controll.CharakterAnim.ResetTrigger("Char1");
			controll.CharakterAnim.ResetTrigger("Marien");
			controll.CharakterAnim.ResetTrigger("Char6");
			controll.CharakterAnim.ResetTrigger("Char7");
			controll.CharakterAnim.ResetTrigger("Char8");

			controll.CharakterAnim.SetTrigger("Char9");
		}
		else
		{
			// Locked9 is hidden without a check. It stays hidden until another character's
			// purchase branch or CharBut shows it again while C9Bought is still 0.
			Buy9.SetActive(true);
			Locked9.SetActive(false);

			Buy3.SetActive(false);
			Buy4.SetActive(false);
			Buy5.SetActive(false);
			Buy2.SetActive(false);
			Buy6.SetActive(false);
			Buy7.SetActive(false);
			Buy8.SetActive(false);

			if (PlayerPrefs.GetInt("C3Bought") == 0)
			{
				Locked3.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C4Bought") == 0)
			{
				Locked4.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C2Bought") == 0)
			{
				Locked2.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C5Bought") == 0)
			{
				Locked5.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C6Bought") == 0)
			{
				Locked6.SetActive(true);
			}

			if (PlayerPrefs.GetInt("C7Bought") == 0)
			{
				Locked7.SetActive(true);
			}

			// This is the last lock check. Slot 1 has no lock or buy-button field in this class.
			if (PlayerPrefs.GetInt("C8Bought") == 0)
			{
				Locked8.SetActive(true);
			}
		}
	}
}
