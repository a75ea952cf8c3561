//This script makes other objects and scripts turn on

using UnityEngine;
using UnityEngine.UI;

public class Activate1 : MonoBehaviour
{
    public GameObject[] Obj;
    public Behaviour[] Scr;
	
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        foreach(GameObject o in Obj)
        {
            o.SetActive(true);
        }
        foreach(Behaviour a in Scr)
        {
            a.enabled = true;
        }
    }

}
