/// <summary>
/// Control blood boss
/// </summary>
public class ControlBloodBoss : UnityEngine.MonoBehaviour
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
