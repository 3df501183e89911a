using UnityEngine;

public class ShakeCamera : MonoBehaviour {

	public Transform camTransform;
	public float shake;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1f;

	void Awake () {

		if (camTransform == null)
			camTransform = transform;

	}

	private Vector3 originalPos;

	void OnEnable () {
		originalPos = camTransform.localPosition;
	}

	/// <summary>
	/// Each call adds two seconds of shake at decreaseFactor 1, so repeated hits stack.
	/// </summary>
	void OnSetShake () {
		gameObject.SendMessage("INeedAudioSk");
		shake += 2f;
	}



	void Update() {




		// Vibrates every frame while shaking and moves the camera around its place, where it goes
		// back when shaking ends.
		if (shake > 0) {
			GameObject.Find ("VirateController").SendMessage ("OnCallVibrate");
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;


			shake -= Time.deltaTime * decreaseFactor;
		}
		else {

			
			shake = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
