/*
 * Loops a sprite-sheet animation over the renderer's main texture, using a clock started on the
 * first Update. OnSetColNumber moves the strip's starting column, and no cell ever sends an end
 * message.
 */
using UnityEngine;

public class AnimationCombo : MonoBehaviour {
	public int rowNumber;
	public int colNumber;	
	public int colCount = 4;
	public int rowCount = 4;
	
	public int totalCells = 4;
	public int fps = 10;	
	public bool hasAutoEnd;
	
	private Vector2 offset;
	private float currentTime;
	
	private float lastTime;
	
	
	void Update () {
		
		if (lastTime == 0)
			lastTime = Time.time;
		
		currentTime = Time.time - lastTime;
		
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
	}
	
	void OnSetColNumber(int c){
		if (c != colNumber) {
			colNumber = c;
		}
	}
	
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber,int totalCells,int fps){
		
		// Example with 4 columns, 10 fps and 0.35 s elapsed: index 3 and size 0.25, so offset x is
		// 0.75 plus colNumber times 0.25, and y is 0.75 minus rowNumber times 0.25.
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
