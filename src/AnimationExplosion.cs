/*
 * Animates an explosion strip on the main texture, timed from the last OnSetRowNumber call, or
 * from load since lastTime starts at zero. Once row 0 reaches the last column, it asks the root to
 * destroy itself.
 */
using UnityEngine;

public class AnimationExplosion : MonoBehaviour {

	public int rowNumber;
	public int colNumber;	

	public int colCount = 4;
	public int rowCount = 4;
	public bool hasChange;
	
	public int totalCells = 4;
	public int fps = 10;	

	private Vector2 offset;
	private float currentTime;

	private float lastTime;

	void Update () {

		currentTime = Time.time - lastTime;
	
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);

		// Destroys the root once row 0 reaches a horizontal offset of 0.75, i.e. the fourth
		// column of a 4-column sheet.
		if (rowNumber == 0 && offset.x >= 0.75f) {
			transform.root.SendMessage ("OnDestroySelf");		
		}
	}

	public void OnSetRowNumber(int numb){
		// Backdating by 0.25 s skips the opening frames: at the default 10 fps, the first index
		// drawn is floor(2.5) = 2.
		lastTime = Time.time - 0.25f;
		rowNumber = numb;
	}

	public void OnSetFps(int fp){
		fps = fp;
	}

	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber,int totalCells,int fps){

		int index = Mathf.FloorToInt(currentTime * fps);

		index = index % totalCells;

		Vector2 size = new Vector2(1f / colCount, 1f / rowCount);

		// Both indices come from integer arithmetic before they become floats, so vIndex counts
		// whole rows of colCount cells.
		float uIndex = index % colCount;
		float vIndex = index / colCount;

		offset = new Vector2((uIndex * size.x) + (colNumber * size.x), 1f - size.y -  (vIndex * size.y) - rowNumber * size.y);
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale ("_MainTex", size);
	}
}
