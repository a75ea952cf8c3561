//This is a button that connecect rapidly to a diferent main scene
//It has a intetrcative loading scene

using UnityEngine;

public class Button_Scene : MonoBehaviour
{
    public string SceneName;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Rel"))//Vertical button input
        {
            Application.LoadLevel(SceneName);//Load scene by name
        }
    }
}
