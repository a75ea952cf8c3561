//These are scripts that were gonna be used for a menu that asks the player if they wanted to reset the game.
//This was abandoned due to not having enough time. These scripts are not used.

using UnityEngine;
using UnityEngine.UI;

public class ActivateOption_Button : MonoBehaviour
{
    public string Name;
    public Text txt;
    public Image img;
	
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetFloat(Name) != 1 && PlayerPrefs.GetFloat(Name) != 0)
        {
            PlayerPrefs.SetFloat(Name, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetFloat(Name) == 1)
        {
            txt.text = "Yes";
            img.color = Color.green;
            if(Input.GetButtonDown("Rel"))
            {
                PlayerPrefs.SetFloat(Name, 0);
            }
        }
        else if (PlayerPrefs.GetFloat(Name) == 0)
        {
            txt.text = "No";
            img.color = Color.red;
            if (Input.GetButtonDown("Rel"))
            {
                PlayerPrefs.SetFloat(Name, 1);
            }
        }
    }
}
