/*
 * Shows the red and blue scores, read each frame from the "SCORER" and "SCOREB" preferences that
 * the cone triggers update.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
    public TextMesh SR_t, SB_t, Timer_t;
	// Use this for initialization
	void Start () {
        // Zeroing at start makes every loaded match begin 0–0, even though PlayerPrefs persists
        // between runs.
        PlayerPrefs.SetFloat("SCORER", 0);
        PlayerPrefs.SetFloat("SCOREB", 0);
    }
	
	// Update is called once per frame
	void Update () {
        SR_t.text = PlayerPrefs.GetFloat("SCORER").ToString();
        SB_t.text = PlayerPrefs.GetFloat("SCOREB").ToString();
    }
}
