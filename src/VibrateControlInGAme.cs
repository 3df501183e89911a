using UnityEngine;

public class VibrateControlInGAme : MonoBehaviour {
	private bool hasVibrate;

	/// <summary>
	/// With no saved value, vibration is on, as ControlVibrate shows it.
	/// </summary>
	void Start () {
		if (PlayerPrefs.HasKey("vibrate")){
			if(PlayerPrefs.GetInt("vibrate") == 1){
				hasVibrate = true;
			}  else {
				hasVibrate = false;
			}
		}else{
			hasVibrate = true;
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
