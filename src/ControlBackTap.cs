/*
 * Back button: fully transparent while pressed, half alpha again on any release. Releasing it, or
 * pressing B, plays a click and sends OnSetHasChanged false to the root.
 */
using UnityEngine;

public class ControlBackTap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTouchBegan(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
	
	}
	
	void OnTouchEnded(){
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
		transform.root.SendMessage("OnSetHasChanged", false);
	}

	void OnTouchEndedAnyWhere(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	void Update () {
		if(Input.GetKeyDown("b"))
		{
			OnTouchEnded();
		}
	}

}
