using UnityEngine;
/// <summary>
/// Control the Health item
/// </summary>
public class ControlHeathItem : MonoBehaviour {
    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start () {
	
	}
    /// <summary>
    /// Raises the trigger enter event -
    /// If The hero takes the item, it will destroy itself and call message to play audio then send message to manager game controll
    /// </summary>
    /// <param name="other">Other.</param>
    void OnTriggerEnter(Collider other)
    {
        // The tag "rotate" also counts, so the hero's skill can collect the item.
        if (other.tag == "player"|| other.tag == "rotate")
        {
            // Destroy takes effect at the end of the frame, so the messages below still go out.
            Destroy(this.gameObject);
            GameObject.Find("GameManagement").SendMessage("INeedAudioFoodItem");
            // Each pickup restores 150 health.
            GameObject.Find("GameManagement").SendMessage("OnAddHeathFI", 150);
        }
    }
	
}
