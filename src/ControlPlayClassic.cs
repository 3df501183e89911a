/*
 * Classic-mode start button: clears on press with a click sound. On release it stores "Classic" as
 * GameMode and loads InGame.
 */
using UnityEngine;

public class ControlPlayClassic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTouchEndedAnyWhere(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}
	
	void OnTouchBegan(){
		GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
	}
	
	void OnTouchEnded(){
		// The InGame scene presumably reads this key to pick its rules.
		PlayerPrefs.SetString("GameMode", "Classic");
		Application.LoadLevel("InGame");
	}
}
