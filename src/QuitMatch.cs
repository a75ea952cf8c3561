/*
 * Confirms leaving a match. After 40 frames, a down input loads "Menu" and an up input hides this
 * prompt again.
 */
using UnityEngine;

public class QuitMatch : MonoBehaviour {
	int del;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		del ++;
		if(Input.GetAxisRaw("Menu") < 0 && del > 40){
			Application.LoadLevel ("Menu");
		}else
		if(Input.GetAxisRaw("Menu") > 0 && del > 40){
			// Resetting `del` makes the 40-frame guard apply again the next time the prompt is
			// shown.
			del = 0;
			gameObject.SetActive(false);
		}
	}
}
