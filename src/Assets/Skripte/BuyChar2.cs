/*
 * Buys characters with coins saved in PlayerPrefs. Each BuyN method that has a body compares the
 * "Coins" balance with a fixed price. On success it sets that character's CNBought flag to 1,
 * hides its buy and lock objects, and deducts the price. The new balance is written back to
 * PlayerPrefs, then copied into the Controller on the object named "Charakter" and into the ShopC
 * label. CharBut and CharakterWahl read the same CNBought keys to decide which characters are
 * locked or selectable.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyChar2 : MonoBehaviour
{
	public GameObject Buy2GO;
	public GameObject Buy3GO;
	public GameObject Buy4GO;
	public GameObject Buy5GO;
	public GameObject Buy6GO;
	public GameObject Buy7GO;
	public GameObject Buy8GO;
	public GameObject Buy9GO;

	public GameObject Locked2;
	public GameObject Locked3;
	public GameObject Locked4;
	public GameObject Locked5;
	public GameObject Locked6;
	public GameObject Locked7;
	public GameObject Locked8;
	public GameObject Locked9;


	/// <summary>
	/// Shop balance label. After each successful purchase it is refilled by reading PlayerPrefs
	/// again, not from controller.Coins.
	/// </summary>
	public Text ShopC;

	public void Buy2()
	{

	}

	public void Buy3()
	{
        // The Controller is looked up before the price check. If no object is named Charakter,
        // GetComponent throws even when the balance is too low to buy.
        GameObject player = GameObject.Find("Charakter");
		Controller controller = player.GetComponent<Controller>();

        // GetInt returns 0 for a missing key, so a save with no coins fails every price check. The
        // prices are 400, 800, 1300, 1800 and 3000 for slots 3, 4, 6, 7 and 9.
        if(PlayerPrefs.GetInt("Coins") >= 400)
        {
            PlayerPrefs.SetInt("C3Bought", 1);

            Buy3GO.SetActive(false);
            Locked3.SetActive(false);

            // The deduction starts from the stored balance, not from controller.Coins. For
            // example, 650 stored coins minus 400 leaves 250, which is then written to
            // PlayerPrefs, the Controller and both labels.
            controller.Coins = PlayerPrefs.GetInt("Coins") - 400;
			PlayerPrefs.SetInt("Coins", controller.Coins);
			controller.coinText.text = controller.Coins.ToString();
			ShopC.text = PlayerPrefs.GetInt("Coins").ToString();
		}
	}

    public void Buy4()
    {
        GameObject player = GameObject.Find("Charakter");
		Controller controller = player.GetComponent<Controller>();

		if (PlayerPrefs.GetInt("Coins") >= 800)
        {
            PlayerPrefs.SetInt("C4Bought", 1);

            Buy4GO.SetActive(false);
            Locked4.SetActive(false);

            controller.Coins = PlayerPrefs.GetInt("Coins") - 800;
			PlayerPrefs.SetInt("Coins", controller.Coins);
			controller.coinText.text = controller.Coins.ToString();
			ShopC.text = PlayerPrefs.GetInt("Coins").ToString();
		}
    }

    public void Buy5()
    {
		
	}

	public void Buy6()
	{
		GameObject player = GameObject.Find("Charakter");
		Controller controller = player.GetComponent<Controller>();

		if (PlayerPrefs.GetInt("Coins") >= 1300)
		{
			PlayerPrefs.SetInt("C6Bought", 1);

			Buy6GO.SetActive(false);
			Locked6.SetActive(false);

			controller.Coins = PlayerPrefs.GetInt("Coins") - 1300;
			PlayerPrefs.SetInt("Coins", controller.Coins);
			controller.coinText.text = controller.Coins.ToString();
			ShopC.text = PlayerPrefs.GetInt("Coins").ToString();
		}
	}

	public void Buy7()
	{
		GameObject player = GameObject.Find("Charakter");
		Controller controller = player.GetComponent<Controller>();

		if (PlayerPrefs.GetInt("Coins") >= 1800)
		{
			PlayerPrefs.SetInt("C7Bought", 1);

			Buy7GO.SetActive(false);
			Locked7.SetActive(false);

			controller.Coins = PlayerPrefs.GetInt("Coins") - 1800;
			PlayerPrefs.SetInt("Coins", controller.Coins);
			controller.coinText.text = controller.Coins.ToString();
			ShopC.text = PlayerPrefs.GetInt("Coins").ToString();
		}
	}

    public void Buy8()
    {
		
	}

    public void Buy9()
		{
			GameObject player = GameObject.Find("Charakter");
			Controller controller = player.GetComponent<Controller>();

			// With exactly 3000 coins stored, the >= test passes and the balance drops to 0.
			if (PlayerPrefs.GetInt("Coins") >= 3000)
			{
				PlayerPrefs.SetInt("C9Bought", 1);

				Buy9GO.SetActive(false);
				Locked9.SetActive(false);

				controller.Coins = PlayerPrefs.GetInt("Coins") - 3000;
				PlayerPrefs.SetInt("Coins", controller.Coins);
				controller.coinText.text = controller.Coins.ToString();
				ShopC.text = PlayerPrefs.GetInt("Coins").ToString();
			}
		}
	}
