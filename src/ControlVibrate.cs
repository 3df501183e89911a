/*
 * Vibration toggle persisted in PlayerPrefs under "vibrate" (1 on, 0 off). Each press plays a
 * click, flips the state, saves it, and vibrates once when switching on.
 */
using UnityEngine;

public class ControlVibrate : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.HasKey("vibrate")){
			if(PlayerPrefs.GetInt("vibrate") == 1){
				hasVibrate = true;
			}else{
				hasVibrate = false;
			}
		}else{
			// A missing key counts as vibration on.
			hasVibrate = true;
		}
		if(hasVibrate == false){
			check = true;
			GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
		}
	}
	
	/// <summary>
	/// True means vibration is off; the texture is then fully transparent.
	/// </summary>
	private bool check;

	private bool hasVibrate;
	void OnTouchBegan(){
		GameObject.Find("AudioController").SendMessage("CallClickAudio");
		if(check == false){
			check = true;
			GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
			PlayerPrefs.SetInt("vibrate", 0);
		}else{
			check = false;
			GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.6f);
			Handheld.Vibrate();
			PlayerPrefs.SetInt("vibrate", 1);
		}
		PlayerPrefs.Save();
	}
}
