using UnityEngine;

public class GetNextFrame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Returns the button to its 0.7 alpha idle look.
	/// </summary>
	void OnTouchEndedAnyWhere(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.7f);
	}
	
	void OnTouchBegan(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
	}
	
	void OnTouchEnded(){
		// The root object owns the background list and steps forward through it.
		transform.root.SendMessage("OnNextBackGround");
		GameObject.Find("AudioController").SendMessage("CallClick2Audio");
	}
}
