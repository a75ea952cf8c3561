//Scripts that moves the camera to the three cameras positions and perspective

using UnityEngine;

public class CamerRotation : MonoBehaviour
{
    public Transform[] Positions = new Transform[3];
    public int Mode = 1;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Cam"))//If camera button is pressed
        {
            Mode +=  -(int)Input.GetAxisRaw("Cam");//Change position value
            if (Mode >= Positions.Length)
            {
                Mode = 0;
            }
            if (Mode < 0)
            {
                Mode = Positions.Length -1;
            }
        }
        //Linear movematin +rotation
        transform.position = Vector3.MoveTowards(this.transform.position, Positions[Mode].position, speed * Time.deltaTime);
        transform.rotation = Quaternion.Lerp(transform.rotation, Positions[Mode].rotation, speed * Time.deltaTime);
    }
}
