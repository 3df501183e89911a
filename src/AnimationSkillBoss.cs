using UnityEngine;

/// <summary>
/// Drives a boss skill's sprite-sheet animation whose row, column, cell count and speed are all set
/// by messages. The clock starts in Start and restarts on OnReturnTime or OnSetRowNumber. With
/// hasEnd set on row 0, the root is told to destroy itself once the offset passes 0.65.
/// </summary>
public class AnimationSkillBoss : MonoBehaviour {
	public int rowNumber;
	public int colNumber;	
	public int colCount = 4;
	public int rowCount = 4;
	
	public int totalCells = 4;
	public int fps = 10;	
	public bool hasEnd;
	
	private Vector2 offset;
	private float currentTime;
	private float lastTime;

	void Start () {
		lastTime = Time.time;

	} 

	void Update () {
		currentTime = Time.time - lastTime;
		
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		
		if (rowNumber == 0 && hasEnd && offset.x > 0.65) {
			transform.root.SendMessage ("OnDestroySelf");		
		}
	}
	
	public void OnReturnTime(){
		lastTime = Time.time;
	}

	public void OnSetRowNumber(int numb){
		lastTime = Time.time;
		rowNumber = numb;
	}
	
	public void OnSetFps(int fp){
		fps = fp;
	}
	
	public void OnSetColNumber(int c){
		if (c != colNumber) {
			colNumber = c;
		}
	}
	
	public void OnSetTotalCell(int t){
		// Changing totalCells does not reset the clock, so the next frame can jump: at 10 fps with
		// 0.5 s elapsed, 6 cells give index 5 while 4 cells give index 1.
		if (t != totalCells) {
			totalCells = t;
		}
	}
	
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber,int totalCells,int fps){
		
		int index = Mathf.FloorToInt(currentTime * fps);
		
		index = index % totalCells;
		
		Vector2 size = new Vector2(1f / colCount, 1f / rowCount);
		
		float uIndex = index % colCount;
		float vIndex = index / colCount;
		
		offset = new Vector2((uIndex * size.x) + (colNumber * size.x), 1f - size.y -  (vIndex * size.y) - rowNumber * size.y);
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale ("_MainTex", size);
	}
}
