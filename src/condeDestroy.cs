using UnityEngine;

/// <summary>
/// Destroys its own object ten seconds after it starts updating.
/// </summary>
public class condeDestroy : MonoBehaviour {
	float time = 10;
	void Start () {
		
	}
	
	void Update () {
		time -= Time.deltaTime;
		if(time < 0){
			Destroy(gameObject);
		}
	}
}
