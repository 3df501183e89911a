/*
 * Animates an item's sprite sheet. Once row 1 has been selected and its horizontal offset passes
 * 0.65, it sends OnDestroySelf to the root, or to the immediate parent when useParent is set.
 */
using UnityEngine;

public class AnimationItems : MonoBehaviour {

	public int rowNumber;
	public int colNumber;	
	
	public int colCount = 4;
	public int rowCount = 4;
	public bool hasChange;
	public bool useParent;
	
	public int totalCells = 4;
	public int fps = 10;	
	
	private Vector2 offset;
	private float currentTime;
	
	private float lastTime;
	
	void Update () {
		
		// lastTime starts at zero, so until OnSetRowNumber is called the clock runs from scene
		// load.
		currentTime = Time.time - lastTime;
		
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		
		if (rowNumber == 1 && offset.x > 0.65) {
			if(!useParent)
				transform.root.SendMessage ("OnDestroySelf");
			else 
				transform.parent.SendMessage ("OnDestroySelf");
		}
	}
	
	public void OnSetRowNumber(int numb){
		// This call also drops fps to 3, so the 0.25 s head start lands on index floor(0.75) = 0.
		// Index 3 (offset 0.75) is reached 0.75 s after the call.
		lastTime = Time.time - 0.25f;

		OnSetFps (3);
		rowNumber = numb;
	}
	
	public void OnSetFps(int fp){
		fps = fp;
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
