/*
 * Turns an enemy's trigger contacts into messages to its root. Weapon and power tags kill the
 * creep, and a player contact also notifies the player. A rock toggles a wall when allowed, and a
 * foot check destroys the enemy after a one-sided stomp.
 */
using UnityEngine;

public class ControlPhysicEnemy : MonoBehaviour {

	public bool allowWall;

	/// <summary>
	/// rightSign and leftSign both start at 1; their product turns negative only after exactly one
	/// side is stomped.
	/// </summary>
	bool hasStomp;

	private int rightSign;
	private int leftSign;
	
	// Use this for initialization
	void Start () {
		rightSign = 1;
		leftSign = 1;
	}

	void OnTriggerExit(Collider other){
		if (other.tag == "rock") {
			transform.root.SendMessage("OnDeActWall");		
		}
	}
	
	public void OnStomp(string side){
		// Side strings other than "right" or "left" change nothing, and the signs never reset, so
		// stomping both sides makes the product positive again.
		if (side == "right") {
			rightSign = -1;		
		} else if (side == "left"){
			leftSign = -1;
		}
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag == "checkfoot") {
			if(leftSign*rightSign < 0)
				transform.root.SendMessage("OnDestroyNow");
		}
		// This chain runs separately from the checkfoot test above; a "rock" contact with
		// allowWall off matches no branch.
		if (other.tag == "mele" || other.tag == "rotate"  ||  other.tag == "DarkPower"  ||  other.tag == "SummonSpider") {
				transform.root.SendMessage("OnCreepDie");
		} else if (other.tag == "ranger") {
				other.SendMessage("OnDestroySelf");
				transform.root.SendMessage("OnCreepDie");
		} else if (other.tag == "player") {
				transform.root.SendMessage("OnCreepDie");
				transform.root.SendMessage("OnMoveZ");
				other.SendMessage("OnGetEnemy");
		} else if (other.tag == "flash") {
			transform.root.SendMessage("OnMoveZ");							
		} else if (other.tag == "rock" && allowWall) {
			transform.root.SendMessage("OnActWall");				
		} else if (other.tag == "PowerBlade") {
				transform.root.SendMessage("OnCreepDie");
		} else if (other.tag == "SuperPower") {
				transform.root.SendMessage("OnCreepDie");
		}
	}
}
