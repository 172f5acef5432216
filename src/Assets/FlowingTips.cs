/*
 * Slides a tip line across the screen and swaps its text on a fixed timer, cycling through four
 * messages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FlowingTips : MonoBehaviour
{
    public GameObject Text;
    public RectTransform TextRect;
    public Text FlowText;
    public int Tip;

    public float speedT = 0.5f, TimerT = 25f;
    
    void Start()
    {
        TextRect = Text.GetComponent<RectTransform>();
    }
    
    void Update()
    {

        Vector3 end = new Vector3(600f, -306.82f, 0);
        Vector3 start = new Vector3(-600f, -306.82f, 0);
        // At 50 units per second, the 1200-unit run from x -600 to 600 takes 24 s, so the text
        // rests at the end for about 1 s before the 25 s timer resets it.
        TextRect.anchoredPosition = Vector3.MoveTowards(TextRect.anchoredPosition, end, 50 * Time.deltaTime);
        TimerT -= Time.deltaTime;
        if(TimerT <= 0)
        {
            // Tip is advanced before the text is chosen and wraps from 4 to 0. Starting from 0,
            // the first switch therefore shows message 1.
            Tip += 1;
            TextRect.anchoredPosition = start;
            if (Tip == 4)
            {
                Tip = 0;
            }
            if (Tip == 0)
            {
                FlowText.text = "Tip: Try to move mostly vertically";
            }
            if (Tip == 1)
            {
                FlowText.text = "Tip: Keep calm and use as less moves as possible";
            }
            if (Tip == 2)
            {
                FlowText.text = "Thank you for playing the game!";
            }
            if (Tip == 3)
            {
                FlowText.text = "Tip: Watch Ads to get FREE Coins";
            }
            TimerT = 25;
        }
    }
}
