using UnityEngine;

/// <summary>
/// Control blood boss
/// </summary>
public class ControlBloodBoss : MonoBehaviour
{	
	/// <summary>
	/// Deactive this instance.
	/// </summary>
	private void OnDeactive()
    {
		// Hides the object instead of destroying it, so it can be shown again.
		gameObject.SetActive(false);
	}
}
