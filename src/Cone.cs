//Script for dog holding cone

using UnityEngine;

public class Cone : MonoBehaviour
{
    public string Name;
    // Start is called before the first frame update
    void Start()
    {
        transform.parent = GameObject.Find(Name).transform;//Correct way to look blue dog
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
