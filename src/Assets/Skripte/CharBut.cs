/*
 * Opens the character selection panel. CharButton shows the panel, close button, all nine
 * character slots, the Right1 marker and the coin display, and hides AnfangPC. It then shows the
 * lock overlay of each character whose CNBought flag in PlayerPrefs is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharBut : MonoBehaviour
{

	public GameObject CharFeld;
	public GameObject Kreuz;

	public GameObject Char1;
	public GameObject Char2;
	public GameObject Char3;
	public GameObject Char4;
	public GameObject Char5;
	public GameObject Char6;
	public GameObject Char7;
	public GameObject Char8;
	public GameObject Char9;

	public GameObject Right1;

	public GameObject Locked2;
	public GameObject Locked3;
	public GameObject Locked4;
	public GameObject Locked5;
	public GameObject Locked6;
	public GameObject Locked7;
	public GameObject Locked8;
	public GameObject Locked9;

	public GameObject CharWahlC;
	public GameObject CoinsShop;
	public GameObject CZeichen;

	public GameObject AnfangPC;

	public bool Char;

	public Text CoinsShopText;


	public void CharButton()
	{
		CharFeld.SetActive(true);
		Kreuz.SetActive(true);

		Char1.SetActive(true);
		Char2.SetActive(true);
		Char3.SetActive(true);
		Char4.SetActive(true);
		Char5.SetActive(true);
		Char6.SetActive(true);
		Char7.SetActive(true);
		Char8.SetActive(true);
		Char9.SetActive(true);

		Right1.SetActive(true);


		CoinsShop.SetActive(true);
		CZeichen.SetActive(true);

		AnfangPC.SetActive(false);

		// The shop balance is read from PlayerPrefs again each time the panel opens.
		CoinsShopText.text = PlayerPrefs.GetInt("Coins").ToString();

		// A missing key reads as 0, so a character never bought shows its lock. These checks only
		// switch locks on; a lock that is already active for a bought character is left as it is.
		if (PlayerPrefs.GetInt("C2Bought") == 0)
		{
			Locked2.SetActive(true);
		}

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

		// Char is set to true once the panel has been opened, and this class never sets it back to
		// false.
		Char = true;
	}
}
