using UnityEngine;

/// <summary>
/// The background screen's root: owns the background list, of which only the current one shows.
/// </summary>
public class ControlBackGround : MonoBehaviour {

	public GameObject[] backgrounds;
	private int current;
	private bool hasChanged;

	void Start () {
		ShowCurrent();
	}

	/// <summary>
	/// Next and back wrap around at the ends of the list.
	/// </summary>
	void OnNextBackGround(){
		current = (current + 1) % backgrounds.Length;
		ShowCurrent();
	}

	void OnBackBackGround(){
		current = (current + backgrounds.Length - 1) % backgrounds.Length;
		ShowCurrent();
	}

	/// <summary>
	/// Clearing the changed state closes the screen.
	/// </summary>
	void OnSetHasChanged(bool changed){
		hasChanged = changed;
		if(!hasChanged)
			gameObject.SetActive(false);
	}

	void ShowCurrent(){
		for(int i = 0; i < backgrounds.Length; i++)
			backgrounds[i].SetActive(i == current);
	}
}
