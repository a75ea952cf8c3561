//Camera main menu script

using UnityEngine;

public class CamPosMen : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if (transform.position.x == 0 && transform.position.z == 0)//When camera in this position, camera rotates
        {
            transform.Rotate(Vector3.up * 8 * Time.deltaTime);//Currently right to left
        }
    }
}
