/*
 * Plays a sprite-sheet animation by shifting and scaling the renderer's main texture each frame,
 * based on the time since a start stamp. With hasAutoEnd set on row 0, it tells the parent to
 * deactivate once the horizontal offset passes 0.65.
 */
using UnityEngine;

public class AnimationBlood : MonoBehaviour {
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

		// Zero means "not started", so the first Update, and the first one after an auto-end
		// reset, restarts the clock.
		if (lastTime == 0)
			lastTime = Time.time;



		currentTime = Time.time - lastTime;
	
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);

		if (rowNumber == 0 && hasAutoEnd && offset.x > 0.65) {
			lastTime = 0;
			transform.parent.SendMessage ("OnDeactive");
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
