using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the saved "Volume" in 0–25. "MenuLR" left or right steps it by one at most once every 40
/// frames, and the value is shown, and applied to the `AudioListener` as a share of 25, each frame.
/// </summary>
public class Volume_Button : MonoBehaviour {
    public Text txt;
    int Delay;
	
    void Start () {
        // A stored value outside 0–25 is reset to 12.
        if (PlayerPrefs.GetFloat("Volume") < 0 || PlayerPrefs.GetFloat("Volume") > 25)
        {
            PlayerPrefs.SetFloat("Volume", 12);
        }
    }
	
	// Update is called once per frame
	void Update () {
        txt.text = PlayerPrefs.GetFloat("Volume").ToString();
        Delay += 1;
        // The range checks come before the step, so the value stops at 0 and 25 instead of passing
        // them.
        if(PlayerPrefs.GetFloat("Volume") > 0 && Input.GetAxisRaw("MenuLR") < 0 && Delay > 40)
        {
            PlayerPrefs.SetFloat("Volume", PlayerPrefs.GetFloat("Volume") - 1);
            Delay = 0;
        }else
        if(PlayerPrefs.GetFloat("Volume") < 25 && Input.GetAxisRaw("MenuLR") > 0 && Delay > 40)
        {
            PlayerPrefs.SetFloat("Volume", PlayerPrefs.GetFloat("Volume") + 1);
            Delay = 0;
        }

        AudioListener.volume = PlayerPrefs.GetFloat("Volume") / 25;
    }
}
