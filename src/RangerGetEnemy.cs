/*
 * Destroys its own object on OnDestroySelf unless type is "dark" or "sword".
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class RangerGetEnemy : MonoBehaviour
{
    public string type;

    private void OnDestroySelf(){
        if(this.type != "dark" && this.type != "sword"){
            Destroy(this.gameObject);
        }
    }
}
