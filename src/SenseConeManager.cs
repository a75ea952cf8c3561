using UnityEngine;

/// <summary>
/// Turns a counter preference named `VarName` into pole scores. Once the counter passes 10, it adds
/// the pole's value to "SCORE" and one to the matching small, medium or large count, then zeroes
/// the counter.
/// </summary>
public class SenseConeManager : MonoBehaviour {
    public string VarName;
    public float VarValueControl;
    public int PoleSize;

    // Use this for initialization
    void Start () {
        // Starting from zero means that values left from earlier runs do not count.
        PlayerPrefs.SetFloat(VarName, 0);
	}
	
	// Update is called once per frame
	void Update () {
        VarValueControl = PlayerPrefs.GetFloat(VarName);
        // The counter is checked each frame, so each time it rises above 10 it adds one score. At
        // 11 with `PoleSize` 2, "SCORE" gains 4, "MP" gains 1 and the counter returns to 0.
        if(VarValueControl > 10)
        {
            // A `PoleSize` other than 1–3 matches no branch. The counter is then never reset and
            // nothing is scored.
            if (PoleSize == 1)
            {
                PlayerPrefs.SetFloat("SCORE", PlayerPrefs.GetFloat("SCORE") + 3);
                PlayerPrefs.SetFloat("LP", PlayerPrefs.GetFloat("LP") + 1);
                PlayerPrefs.SetFloat(VarName, 0);
            }else if (PoleSize == 2)
            {
                PlayerPrefs.SetFloat("SCORE", PlayerPrefs.GetFloat("SCORE") + 4);
                PlayerPrefs.SetFloat("MP", PlayerPrefs.GetFloat("MP") + 1);
                PlayerPrefs.SetFloat(VarName, 0);
            }
            else if (PoleSize == 3)
            {
                PlayerPrefs.SetFloat("SCORE", PlayerPrefs.GetFloat("SCORE") + 5);
                PlayerPrefs.SetFloat("HP", PlayerPrefs.GetFloat("HP") + 1);
                PlayerPrefs.SetFloat(VarName, 0);
            }
        }
	}
}
