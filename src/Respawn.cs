using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the robot back at `Position` once it has had no movement input for five seconds. The last
/// seconds are shown as a countdown.
/// </summary>
public class Respawn : MonoBehaviour {

    /// <summary>
    /// -1 means no input has happened yet, so an untouched robot is never reset.
    /// </summary>
    float TimeLeft = -1;
    public Transform Position;
    public Text Timetxt;
    public Rigidbody rb;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetAxisRaw("Horizontal") != 0 || Input.GetAxisRaw("Vertical") != 0 || Input.GetAxisRaw("turn") != 0)
        {
            // Any move or turn input restarts the five-second window.
            TimeLeft = 5;
        }
        if (TimeLeft > 0)
        {
            TimeLeft -= Time.deltaTime;
            UpdTimer(TimeLeft);
        }
        else
        {
            // After the timer runs out, this teleport and the velocity reset run every frame until
            // input comes again.
            if (TimeLeft != -1)
            {
                transform.position = Position.position;
                transform.rotation = Position.rotation;
                rb.velocity = new Vector3(0, 0, 0);
            }
        }
	}

    void UpdTimer(float curTime)
    {
        // The +1 turns the remaining fraction into a whole-second display. For example, 2.5
        // becomes 3.5 and shows 3, and 0.2 shows 1. Only values under 3 are shown, so the
        // countdown reads 3, 2, 1.
        curTime += 1;
        float Sec = Mathf.FloorToInt(curTime % 60);
        if (TimeLeft < 3 && TimeLeft > 0)
        {
            Timetxt.text = "" + Sec;
        }
        else
        {
            Timetxt.text = "";
        }

    }
}
