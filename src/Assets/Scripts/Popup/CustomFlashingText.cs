/*
 * Switches a UILabel between two colors every delay seconds while flashing is on, and puts back
 * the first color when flashing is turned off.
 */
using UnityEngine;

public class CustomFlashingText : MonoBehaviour
{
    public UILabel label;
    public float delay = 1.0f;
    public bool isFlashing = true;

    private float countdown = 0;
    [HideInInspector]
    public bool  colorSwitch;
    public Color firstColor = Color.white;
    public Color secondColor = Color.yellow;

    // Use this for initialization
    void Start () 
    {
	}
    // Update is called once per frame
    void Update () {
        if (isFlashing)
        {
            countdown -= Time.deltaTime;
            // Countdown starts at 0, so the first flashing frame switches color at once and each
            // later switch waits delay seconds; because colorSwitch starts false, the first color
            // applied is secondColor.
            if (countdown <= 0)
            {
                countdown = delay;
                if (colorSwitch)
                {
                    label.color = firstColor;
                }
                else
                {
                    label.color = secondColor;
                }
                colorSwitch = !colorSwitch;
            }
        }
	}

    public void FlashingText(bool allowFlashing = true)
    {
        this.isFlashing = allowFlashing;
        if (!allowFlashing)
        {
            label.color = firstColor;
        }
    }
}
