/*
 * Closes the application when the "Rel" button is pressed.
 */
using UnityEngine;

public class Quit_Button : MonoBehaviour {
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetButtonDown("Rel"))
        {
            Application.Quit();
        }
    }
}
