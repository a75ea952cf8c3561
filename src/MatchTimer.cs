/*
 * Runs the timed match: a 124-second countdown whose first four seconds are an intro with camera
 * cuts, then two minutes of play, then a five-second outro. Each frame it compares the truncated
 * whole second with fixed values to trigger sounds and camera moves, and it toggles the `codes`
 * behaviours on only during play. After the outro it activates every object in `Obj` and hides
 * every object in `Obj1`.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatchTimer : MonoBehaviour {
    public GameObject[] Obj1;
	public GameObject[] Obj;
    public Behaviour[] codes;
    /// <summary>
    /// 2 * 60 + 4 = 124 seconds: seconds 124 to 121 are the intro and the last 120 are play.
    /// </summary>
    float TimeLeft = 2 * 60 + 4;
    float outroTime = 5;
    // The whole second of the frame before, so that a sound cue plays once, as its second begins.
    int lastSecond;
    public TextMesh Timetxt;
    public Transform point, cam, mid;
    public AudioSource audio1, sudio2, audio3, CCFull, result;
    public AudioSource[] C;
    void Start () {
        audio1.Play();
    }
	
	// Update is called once per frame
	void Update () {
        // Re-enabled every frame of play, so the behaviours are off during the intro and back off
        // in the outro.
        if (TimeLeft < (2 * 60 + 1) && TimeLeft > 0)
        {
            foreach (Behaviour code in codes)
            {
                code.enabled = true;
            }
        }
        if ((int)TimeLeft == 2*60 && (int)TimeLeft != lastSecond)
        {
            CCFull.Play();
        }
        // The three camera cues move `point` and turn `cam` a little each frame. The turn is a
        // Lerp by 1.5 * deltaTime, so it only eases toward the target while that whole second
        // lasts.
        if ((int)TimeLeft == 2 * 60 + 3)
        {
            point.transform.position = new Vector3(-2.387f, 3.662f, 2.340f);
            Quaternion newRotation = Quaternion.LookRotation(mid.transform.position - cam.transform.position);
            cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, newRotation, 1.5f * Time.deltaTime);
        }
        // At seconds 120, 80, 40 and 0 this plays `C[0]` or `C[1]` once. `C` needs at least two
        // entries.
        if ((int)TimeLeft % 40 == 0 && (int)TimeLeft != lastSecond)
        {
           C[Random.Range(0, 2)].Play();
        }
        if ((int)TimeLeft == 30 && (int)TimeLeft != lastSecond)
        {
            sudio2.Play();
        }
        if ((int)TimeLeft == (2 * 60 + 2))
        {
            point.transform.position = new Vector3(3.067f, 2.199f, -3.714f);
            Quaternion newRotation = Quaternion.LookRotation(mid.transform.position - cam.transform.position);
            cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, newRotation, 1.5f * Time.deltaTime);
        }
        if ((int)TimeLeft == (2 * 60 + 1))
        {
            point.transform.position = new Vector3(1.397f, 1.910f, -2.930f);
            Quaternion newRotation = Quaternion.LookRotation(point.transform.position - cam.transform.position);
            cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, newRotation, 1.5f * Time.deltaTime);
        }
        // The cast truncates toward zero, so the display reads 0 from 0.99 down to -0.99.
        Timetxt.text = "" + (int)TimeLeft;
        lastSecond = (int)TimeLeft;
        if (TimeLeft >= 0)
        {
            TimeLeft -= Time.deltaTime;
            if (!audio3.isPlaying)
            {
                audio3.Play();
            }
        }
        else
        {
            foreach (Behaviour code in codes)
            {
                code.enabled = false;
            }
            outroTime -= Time.deltaTime;
            // `result` starts once while `outroTime` is in [0.4, 0.5), which is about 4.5 seconds
            // into the outro.
            if ((int)(outroTime * 10) == 4 && !result.isPlaying)
            {
                result.Play();
            }
            if (outroTime < 0)
            {
                foreach (GameObject o in Obj)
                {
                    o.SetActive(true);
                }
                foreach (GameObject o in Obj1)
                {
                    o.SetActive(false);
                }
            }
        }
    }
}
