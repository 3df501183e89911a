using UnityEngine;

/// <summary>
/// Pulses the button alpha between about 0.3 and 0.8 in steps of 0.1, once every cd seconds.
/// </summary>
public class AffectionPlayButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		lastTime = Time.time;
		speed = 1.5f;
		chanceOpacity = true;
	}

	void OnSetStopO(bool stopOx){
		stopO = stopOx;
	}
	public float cd;
	private float currentTime;
	private float lastTime;
	private float speed;
	private bool chanceOpacity;
	private bool stopO = false;
	// Update is called once per frame
	void Update () {

		currentTime = Time.time;

		if(currentTime - lastTime >= cd){
			lastTime = currentTime;

			// The direction flips at each end; float steps may overshoot by one step.
			if(speed <= 0.3f){
				chanceOpacity = false;
			}else if(speed >= 0.8f){
				chanceOpacity = true;
			}

			if(chanceOpacity == false){
				speed += 0.1f;
			}else{
				speed -= 0.1f;
			}
			// When stopO is set the button stays fully transparent.
			if(stopO == false)
				GetComponent< GUITexture >().color = new Color(0.1f, 1f, 0.2f, speed);
			else{
				GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0f);
			}
		}
	}
}
