//An ending scene script
//It has a transition and the whole thing is a polished application

using UnityEngine;
using UnityEngine.UI;

public class EndingScript : MonoBehaviour
{
    public GameObject[] vids;//Videos
    public float timeleft;
    public float trans;
    public float v;
    public Image img;
    public Text[] texts;
    void Start()
    {
        if (PlayerPrefs.GetFloat("SCORER") > PlayerPrefs.GetFloat("SCOREB"))//Get R or B wins or tie
        {
            v = 0;                               //Red wins video sprite and text
            texts[0].text = "1";
            texts[1].text = "0";
            texts[4].text = "WIN";
            texts[5].text = "";
        }
        else if (PlayerPrefs.GetFloat("SCORER") < PlayerPrefs.GetFloat("SCOREB"))
        {
            v = 1;
            texts[0].text = "0";
            texts[1].text = "1";                        //Blue wins video sprite and text
            texts[4].text = "";
            texts[5].text = "WIN";
        }
        else
        {
            v = 2;
            texts[0].text = "0";
            texts[1].text = "0";                //Tie video sprite and text
            texts[4].text = "TIE";
            texts[5].text = "TIE";
        }
        texts[2].text = PlayerPrefs.GetFloat("SCORER").ToString();      //Got R and B points
        texts[3].text = PlayerPrefs.GetFloat("SCOREB").ToString();
        vids[(int)v].SetActive(true);                               //Set correct video
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        if (timeleft < 4.5f)    //About to finish video, intermedieate video without sound
        {
            vids[3].SetActive(false);
        }
        if (timeleft < 0)       //About to finish intermediate video, main screen
        {
            trans += Time.deltaTime;        //Transition to white
            var white = new Color(1f, 1f, 1f, trans);
            var black = new Color(0f, 0f, 0f, trans);
            img.color = white;
            foreach(Text a in texts)
            {
                a.color = black;
            }
            texts[6].color = white;

        }
    }
}
