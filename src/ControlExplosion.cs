using UnityEngine;
/// <summary>
/// control boss explosion
/// </summary>
public class ControlExplosion : MonoBehaviour {
    /*
     *  Use this for initialization
     */
    void Start () {
	
	}

    /*
     * Update is called once per frame
     */
    void Update()
    {
    }
    /*
     * Self destroy when the boss was destroyed
     */
    void OnDestroySelf()
    {
        // Explosions respond to the general self-destroy message, unlike the wave skill.
        Destroy(gameObject);
    }
	
}
