/*
 * Advanced-mode start button: clears on press with a click sound. On release it stores "Advanced"
 * as GameMode and loads the InGame scene.
 */
using UnityEngine;

public class ControlPlayAdvanced : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTouchEndedAnyWhere(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}
	
	void OnTouchBegan(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
	}
	
	void OnTouchEnded(){
		PlayerPrefs.SetString("GameMode", "Advanced");
		Application.LoadLevel("InGame");
	}
}
