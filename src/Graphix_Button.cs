//Quality settings scripts and button

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads and changes the saved "Graphix" quality level with the MenuLR axis, keeping it between 0
/// and 5, and applies it to QualitySettings every frame; Start also resets a saved "Volume" outside
/// 0 to 25 back to 12.
/// </summary>
public class Graphix_Button : MonoBehaviour
{
    public Text txt;
    /// <summary>
    /// Frames since the last step; a step needs more than 40, so holding the axis repeats at most
    /// once every 41 frames.
    /// </summary>
    private int Delay;
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetFloat("Volume") < 0 || PlayerPrefs.GetFloat("Volume") > 25)
        {
            PlayerPrefs.SetFloat("Volume", 12);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Displays the stored level plus one, so stored 0 shows as 1.
        txt.text = (PlayerPrefs.GetFloat("Graphix") +1).ToString();
        Delay ++;
        if(PlayerPrefs.GetFloat("Graphix") > 0 && Input.GetAxisRaw("MenuLR") < 0 && Delay > 40) {
            PlayerPrefs.SetFloat("Graphix", PlayerPrefs.GetFloat("Graphix") - 1);
            Delay = 0;
        }
        else if (PlayerPrefs.GetFloat("Graphix") < 5 && Input.GetAxisRaw("MenuLR") > 0 && Delay > 40) {
            PlayerPrefs.SetFloat("Graphix", PlayerPrefs.GetFloat("Graphix") + 1);
            Delay = 0;
        }
        QualitySettings.SetQualityLevel((int)PlayerPrefs.GetFloat("Graphix"));
    }
}
