//This script is for the secret camera angles in the main menu. The tutorial objects with this components can catch it.
//They can catch the secret camera if the player goes to the parameters menu. This was abandoned due to subject change and time.
//But the size values are still there.

using UnityEngine;

public class Button_Activate : MonoBehaviour
{
    public GameObject obj;
    public GameObject obj1;
    public Transform CamPlace;
    public Transform CamPlacePos;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Rel"))
        {
            CamPlace.transform.position = CamPlacePos.transform.position;
            CamPlace.transform.rotation = CamPlacePos.transform.rotation;
            obj.SetActive(true);
            obj1.SetActive(false);
        }
    }
}
