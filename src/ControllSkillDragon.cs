using UnityEngine;
/// <summary>
/// Control skill of the boss type 1
/// </summary>
public class ControllSkillDragon : MonoBehaviour {

    void Start () {
	
	}
    /// <summary>
    /// Physic processing every frame
    /// </summary>
    void FixedUpdate()
    {
        // Moves 0.25 units each physics step and is destroyed once x reaches 11.
        if (transform.position.x < 11)
            transform.Translate(0.25f, 0.0f, 0.0f);
        else Destroy(gameObject);
    }

    /// <summary>
    /// Empty, so the projectile ignores the general destroy message and keeps flying.
    /// </summary>
    void OnDestroySelf()
    {
        
    }
	
}
