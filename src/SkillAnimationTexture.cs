using UnityEngine;

/// <summary>
/// Animates a sprite sheet by moving the material's texture offset through grid cells. The frame
/// comes from the time elapsed since lastTime. For type "rotate", row 0 plays at 5 fps and then
/// switches to row 1 at 10 fps. Row 2 plays at 5 fps and then asks the root to return the skill.
/// </summary>
public class SkillAnimationTexture : MonoBehaviour {
	public int colCount = 5; 
	public int rowCount = 4;


	public int rowNumber; 
	public int colNumber; 
	public int totalCells = 5;
	public int fps = 10;
	public bool hasChange = false;

	private Vector2 offset;



	void Start () {
		lastTime = Time.time;
	}


	private float currentTime;

	private float lastTime;
	
	public string type;	
	// Update is called once per frame
	void Update () {
		// Elapsed time; only OnSetRowNumber resets it, so switching row 0 to 1 keeps counting.
		currentTime = (Time.time - lastTime);

		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);


		if(type == "rotate"){
			if(rowNumber == 0){
				OnSetFps(5);
				// With 5 columns of width 0.2 and colNumber 0, x reaches 0.75 only at the last
				// cell (0.8).
				if(offset.x >= 0.75f){
					OnSetFps(10);
					rowNumber = 1;
				}
			}else if(rowNumber == 2){
				OnSetFps(5);
				if(offset.x >= 0.75f){
					transform.root.SendMessage("OnSkillReturnPlayer");
				}
			}
		}
	}

	public void OnSetRowNumber(int numb){
		// Restarts the frame clock as if 0.05 s had already passed.
		lastTime = Time.time - 0.05f;
		rowNumber = numb;
	}

	public void OnSetFps(int fp){
		fps = fp;
	}

	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps){

		
		int index = Mathf.FloorToInt( currentTime * fps );

		// Example: 0.35 s at 10 fps gives 3; with 5 cells that stays 3.
		index = index % totalCells; 

		
		Vector2 size = new Vector2(1.0f / colCount, 1.0f / rowCount);

		
		
		var uIndex = index % colCount;
		
		
		var vIndex = index / colCount;
		
		// V counts from the top: at cell 3 in row 1 of a 5x4 sheet, the offset is (0.6, 0.5).
		offset = new Vector2((uIndex+colNumber)*size.x, (1.0f - size.y) - (vIndex+rowNumber)*size.y);
		
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale  ("_MainTex", size);
	} 


}
