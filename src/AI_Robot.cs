//This is an AI script for the enemy robots. (not used)

using UnityEngine;

public class AI_Robot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
