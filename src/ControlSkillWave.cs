using UnityEngine;
/// <summary>
/// Control waves skill of hero
/// </summary>
public class ControlSkillWave : MonoBehaviour {
    /// <summary>
    ///  Start this instance.
    /// </summary>
    void Start () {
	
	}
    /// <summary>
    /// Self destroy handle when receive a message
    /// </summary>
    public void OnDestroySelfss()
    {
        // Only this dedicated message removes the wave, sent by AnimationWaveSkill when the
        // animation leaves the screen.
        Destroy(gameObject);
    }
    /// <summary>
    /// Ignores the general self destroy message
    /// </summary>
    public void OnDestroySelf()
    {
    }
}
