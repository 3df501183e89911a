using UnityEngine;
/// <summary>
/// The hero: its health, what an enemy costs it, and its removal
/// </summary>
public class ControlPlayer : MonoBehaviour {
    public int hp;
    public int damage;

    /// <summary>
    /// An enemy ran into the hero
    /// </summary>
    void OnGetEnemy()
    {
        hp -= damage;
    }

    void OnDestroySelf()
    {
        Destroy(gameObject);
    }
}
