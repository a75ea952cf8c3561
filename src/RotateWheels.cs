using UnityEngine;

/// <summary>
/// Component with an empty body; it has no effect at runtime.
/// </summary>
public class RotateWheels : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
