using UnityEngine;

/// <summary>
/// Scores one cone for its team when it enters a pole trigger. The pole's tag is its ownership:
/// "LP", "MP" or "HP" for small, medium and large, followed by "R", "B" or nothing. Points go into
/// the "SCORER" and "SCOREB" preferences, and the pole is recoloured to the scoring team. The cone
/// then deactivates, so each cone scores at most once.
/// </summary>
public class SenseCone : MonoBehaviour {
    public bool red;
    string color, otherColor;
    Color col;
    // Use this for initialization
    void Start () {
		// `color` is this team's letter and `otherColor` is the opponent's. Both form the preference
		// keys and the tag suffixes.
		if(red)
        {
            color = "R";
            otherColor = "B";
            col = new Color(1, 0, 0);
        }else
        {
            color = "B";
            otherColor = "R";
            col = new Color(0, 0.06207323f, 1);
        }
	}
	/// <summary>
	/// At most one branch runs. A tag that matches none of them, such as an unrelated collider,
	/// leaves the scores unchanged and the cone active.
	/// </summary>
	public void OnTriggerEnter(Collider other){
		// An unclaimed pole gives its base value (small 3, medium 4, large 5) plus a 3-point claim
		// bonus and becomes this team's pole. For example, red on "MP" adds 7 to SCORER and retags
		// it "MPR".
		if (other.gameObject.tag == "MP") {
			other.gameObject.tag = "MP"+color;
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 4 + 3);
			other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "LP") {
			other.gameObject.tag = "LP"+color;
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 3 + 3);
            other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "HP") {
			other.gameObject.tag = "HP"+color;
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 5 + 3);
            other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "LP"+color) {
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 3);
            other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "MP"+color) {
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 4);
            other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "HP"+color) {
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 5);
            other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "LP"+otherColor) {
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 6);
            PlayerPrefs.SetFloat("SCORE" + otherColor, PlayerPrefs.GetFloat("SCORE" + otherColor) - 3);
            other.gameObject.tag = "LP"+color;
            other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "MP"+otherColor) {
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 7);
            PlayerPrefs.SetFloat("SCORE" + otherColor, PlayerPrefs.GetFloat("SCORE" + otherColor) - 3);
            other.gameObject.tag = "MP"+color;
            other.GetComponent<Renderer>().material.color = col;
			gameObject.SetActive (false);
		}else if (other.gameObject.tag == "HP"+otherColor) {
            PlayerPrefs.SetFloat("SCORE" + color, PlayerPrefs.GetFloat("SCORE" + color) + 8);
            PlayerPrefs.SetFloat("SCORE" + otherColor, PlayerPrefs.GetFloat("SCORE" + otherColor) - 3);
            other.gameObject.tag = "HP"+color;
			other.GetComponent<Renderer> ().material.color = col;
			gameObject.SetActive (false);
		}
	}
}
