using UnityEngine;
/// <summary>
/// Control only create introtap when starting the game
/// </summary>
public class ControlIntroTap : MonoBehaviour {

    /// <summary>
    /// Raises the tap intro event - Disable itself when the game play
    /// Inactive this instance.
    /// </summary>
	void OnTapIntro()
    {
        // Deactivated rather than destroyed, so the object stays in the scene.
        this.gameObject.SetActive(false);
    }


}
