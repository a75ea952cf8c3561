/*
 * Runs the pause prompt in training mode. It waits until the intro panel's width goes negative,
 * then starts the animator's state 1. From then on, down on "Menu" disables the robot behaviours
 * and shows the leave prompt, up resumes, and "Rel" leaves for the menu only while the prompt is
 * up.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneManager : MonoBehaviour {
    public Behaviour[] RobotCodes;
    public GameObject FS;
    public Text text, text1;
    public RectTransform IntroOutro;
    public Animator anim;
    public string SceneName;
    public bool check;
    public int ver, ver1;
	// Update is called once per frame
	void Update () {
        // The width only triggers the change; `check` stays true afterward even if the width
        // becomes positive again.
        if (IntroOutro.sizeDelta.x < 0)
        {
            check = true;
            anim.SetInteger("State", 1);
        }
        if (check)
        {
            // Resume re-enables every robot behaviour, hides `FS` and clears `ver`, so "Rel" no
            // longer leaves.
            if (Input.GetAxisRaw("Menu") > 0)
            {
                for(int i = 0; i < RobotCodes.Length; i++)
                {
                    RobotCodes[i].enabled = true;
                }
                text.text = "";
                FS.SetActive(false);
                ver = 0;
                ver1 = 0;
            }
            // Setting `ver` to 1 here is what arms the exit on "Rel". Both texts are rewritten
            // every frame while down is held.
            if(Input.GetAxisRaw("Menu") < 0)
            {
                for (int i = 0; i < RobotCodes.Length; i++)
                {
                    RobotCodes[i].enabled = false;
                }
                FS.SetActive(true);
                text.text = "Are you shure you want to leave Training Mode?";
                text.color = new Color(0.5f, 0, 0);
                text1.text = "press up arrwo or dpad up to resume \n press space or A to exit" ;
                ver = 1;
            }
            if(Input.GetButton("Rel") && ver == 1)
            {
                Application.LoadLevel("Menu");
            }
        }
    }
}
