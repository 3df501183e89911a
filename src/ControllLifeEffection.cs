using UnityEngine;
/// <summary>
/// Control effection when boss destroy and item type 2 appear
/// </summary>
public class ControllLifeEffection : MonoBehaviour {
    private float currentTime;
    private float lastTime;
    void Start () {
        lastTime = Time.time;
    }
	void Update () {
        currentTime = Time.time;
        // The effect removes itself after about 0.9 seconds.
        if (currentTime - lastTime > 0.9f)
            Destroy(gameObject);
	}
}
