using UnityEngine;
/// <summary>
/// Control position of item in road
/// </summary>
public class ControlPositionItems : MonoBehaviour {
    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start () {
	
	}
    /// <summary>
    /// Position items to road
    /// </summary>
    /// <param name="f">The z position on the road.</param>
    public void OnSetPosInRoad(float f)
    {
        // Only the z position changes; x and y keep their placed values.
        transform.position = new Vector3(transform.position.x, transform.position.y, f);
    }
}
