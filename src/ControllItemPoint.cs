using UnityEngine;
/// <summary>
/// Controll a score item that the hero can pick up
/// </summary>
public class ControllItemPoint : MonoBehaviour {
    public string type;
    public GameObject graphic;
    public int score;
    
    void Start()
    {
        
        // An unset score of 0 falls back to 1, so every pickup adds at least one point.
        if (score == 0)
            score = 1;
    }
    void Update() { 
    }
    /// <summary>
    /// fire event when the item collides with hero or hero's skill
    /// </summary>
    /// <param name="other">Other.</param>
    void OnTriggerEnter(Collider other)
    {
        // Either the hero or its skill collects the item.
        if (other.tag == "player" || other.tag == "rotate")
        {
            //send the type of item
            GameObject.Find("GameManagement").SendMessage("OnSetItemPoint", type);
            GameObject.Find("GameManagement").SendMessage("OnAddScores", score);
            // Row 1 of the graphic plays the pickup animation; the item itself is only removed by
            // OnDestroySelf, so its collider is turned off to collect it once.
            GetComponent<Collider>().enabled = false;
            graphic.SendMessage("OnSetRowNumber", 1);
        }
    }
    /// <summary>
    /// Self destroy handle when receive a message
    /// </summary>
    void OnDestroySelf()
    {
        Destroy(gameObject);
    }
}
