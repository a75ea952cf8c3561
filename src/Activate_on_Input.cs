//This script was used for tutorial messages that pop up when the player hits the object with the right tag.
//Some tutorials don't need actual input. The scripts assigned to some of the objects in the main scene were 
//not assigned due to time. 

using UnityEngine;

public class Activate_on_Input : MonoBehaviour
{
    public GameObject obj;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetAxisRaw("Menu") < 0)
        {
            obj.SetActive(true);
        }
    }
}
