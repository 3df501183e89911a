using UnityEngine;

/// <summary>
/// Pulses the button alpha between about 0.3 and 0.8 in steps of 0.1, once every cd seconds.
/// </summary>
public class AffectionPlayButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		lastTime = Time.time;
		alpha = 1.5f;
		fading = true;
	}

	void OnSetStopO(bool stop){
		stopped = stop;
	}
	public float cd;
	private float currentTime;
	private float lastTime;
	private float alpha;
	private bool fading;
	private bool stopped = false;
	// Update is called once per frame
	void Update () {

		currentTime = Time.time;

		if(currentTime - lastTime >= cd){
			lastTime = currentTime;

			// The direction flips at each end; float steps may overshoot by one step.
			if(alpha <= 0.3f){
				fading = false;
			}else if(alpha >= 0.8f){
				fading = true;
			}

			if(fading == false){
				alpha += 0.1f;
			}else{
				alpha -= 0.1f;
			}
			// When stopped is set the button stays fully transparent.
			if(stopped == false)
				GetComponent< GUITexture >().color = new Color(0.1f, 1f, 0.2f, alpha);
			else{
				GetComponent< GUITexture >().color = new Color(0.5f, 0.5f, 0.5f, 0f);
			}
		}
	}
}
