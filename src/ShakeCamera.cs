using UnityEngine;

public class ShakeCamera : MonoBehaviour {

	public Transform camTransform;
	public float shake;
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1f;

	void Awake () {

		if (camTransform == null)
			camTransform = GetComponent(typeof(Transform)) as Transform;

	}

	void OnEnable () {
	}

	/// <summary>
	/// Each call adds two seconds of shake at decreaseFactor 1, so repeated hits stack.
	/// </summary>
	void OnSetShake () {
		gameObject.SendMessage("INeedAudioSk");
		shake += 2f;
	}



	void Update() {




		// Vibrates every frame while shaking and moves the camera cumulatively, so the offset is
		// not reset when shaking ends.
		if (shake > 0) {
			GameObject.Find ("VirateController").SendMessage ("OnCallVibrate");
			camTransform.localPosition = camTransform.localPosition + Random.insideUnitSphere * shakeAmount;


			shake -= Time.deltaTime * decreaseFactor;
		}
		else {

			
			shake = 0f;
		}
	}
}
