/*
 * Drives a skill object through two timed phases. First it lerps to (-6,1,0), then slides right
 * and bounces vertically until 7 seconds have passed since Start. Next it lerps back to the same
 * target from wherever it stands. On arrival it tells graphicR to play row 2, whose animation ends
 * by calling OnSkillReturnPlayer.
 */
using UnityEngine;

public class RotationSkillcontroller : MonoBehaviour {

	public GameObject graphicR;
	// Use this for initialization
	void Start () {

		durTime = Time.time;
		startTime = Time.time;
		startPosition = this.transform.position;
		target = new Vector3(-6, 1, 0);
		journeyLength = Vector3.Distance(startPosition, target);
	}

	public Transform endMarker;
	private Vector3 target;
	public float speed = 2.0F;
	private float startTime;
	private float journeyLength;
	private Vector3 startPosition;

	private float durTime;

	private float currentTime;

	private bool hasExistSkill = false;

	private bool hasSkillRotate = false;

	private bool sinceTime = false;

	
	// Update is called once per frame
	void Update () {
		currentTime = Time.time;
		if(hasExistSkill == false){
		OnSkillMove();
		// Ends phase one after 7 s even mid-bounce; resetting hasSkillRotate makes phase two start
		// with a fresh lerp.
		if(currentTime - durTime > 7.0f){
			hasExistSkill = true;
			hasSkillRotate = false;
		}
		}else{


			if(hasSkillRotate == false){

			// Runs once per return trip: restarts the lerp clock and measures the distance from
			// the current position.
			if(sinceTime == false){
				sinceTime = true;

		startTime = Time.time;
		startPosition = this.transform.position;
		journeyLength = Vector3.Distance(startPosition, target);
			}
			RunObj();
			}else{

				// sinceTime guards the send so row 2 is requested only once after arrival.
				if(sinceTime == true){
					sinceTime = false;
					graphicR.SendMessage("OnSetRowNumber", 2);
				}
			}
		}
	}

	void OnSkillMove(){

		if(hasSkillRotate == false){

		RunObj();
		}else{

			RunSkill();
		}
	}

	private bool changePos = false;
	void RunSkill(){
		// Moves 0.1 per frame right until x reaches -2, then bounces y between 2.5 and -2 at 0.125
		// per frame; changePos holds the direction.
		if (this.transform.position.x < -2f) {
			this.transform.Translate(0.1f, 0f, 0f);	
		}else{
			if(changePos == false){
				if(this.transform.position.y < 2.5){
					this.transform.Translate(0, 0.125f, 0);
				}else{
					changePos = true;
				}
			}else{


				if(this.transform.position.y > -2f){
					this.transform.Translate(0, -0.125f, 0);
				}else{
					changePos = false;
				}
			}
		}

	}
	void RunObj(){

		// With speed 2 and journeyLength 4, the fraction reaches 1 after 2 s and the move is
		// marked done.
		float distCovered = (Time.time - startTime) * speed;
		float fracJourney = distCovered / journeyLength;
		if(fracJourney >= 1.0f){
			hasSkillRotate = true;
		}else{
		this.transform.position = Vector3.Lerp(startPosition, target, fracJourney);
		}
	}

	void OnSkillReturnPlayer(){
		// Notifies GameManagement that the rotate skill is gone.
		Destroy (this.gameObject);
		GameObject.Find("GameManagement").SendMessage("OnHasRotateSkill", false);
	}
}
