using UnityEngine;
/// <summary>
/// The enemy's root: takes what ControlPhysicEnemy reports from its contacts
/// </summary>
public class ControlEnemy : MonoBehaviour {
    public float moveZ;
    public bool hasWall;

    void OnCreepDie()
    {
        Destroy(gameObject);
    }

    void OnDestroyNow()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Moves the enemy along the road by moveZ
    /// </summary>
    void OnMoveZ()
    {
        transform.Translate(0f, 0f, moveZ);
    }

    void OnActWall()
    {
        hasWall = true;
    }

    void OnDeActWall()
    {
        hasWall = false;
    }
}
