using UnityEngine;

public class VibrateControlInGAme : MonoBehaviour {
	private bool hasVibrate;

	/// <summary>
	/// Vibration stays off unless the "vibrate" key holds 1.
	/// </summary>
	void Start () {
		if (PlayerPrefs.HasKey("vibrate")){
			if(PlayerPrefs.GetInt("vibrate") == 1){
				hasVibrate = true;
			}  else {
				hasVibrate = false;
			}
		}
	}
	
	public void OnCallVibrate(){
		if (hasVibrate)
			Handheld.Vibrate ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
