using UnityEngine;

/// <summary>
/// Controls animation waves skill of hero
/// </summary>
public class AnimationWaveSkill : MonoBehaviour
{

    public int colCount = 4;            
    public int rowCount = 4;            
    public int rowNumber;	            
    public int colNumber;	            
    public int totalCells = 4;          
    public int fps = 10;                
    public bool hasChange;              
    private Vector2 offset; 
    private float currentTime;          
    private float lastTime;             
    private bool callOne;               
                                        
    private void Update()
    {
        /*
         * Update current time since last update
         */
        currentTime = Time.time - lastTime;
        /*
         * Update sprite animation
         */
        SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
        /*
         * If the waves go out of screen, auto-destroy itself
         */
        if (!callOne && offset.x > 0.83f)
        {
            // callOne makes sure the destroy message goes out only once, even if offset.x stays
            // past the limit on later frames.
            callOne = true;
            // The message goes to the root object; ControlSkillWave there handles OnDestroySelfss
            // and ignores the general OnDestroySelf.
            transform.root.gameObject.SendMessage("OnDestroySelfss");
        }

    }
    /// <summary>
    /// Update current time when start the game
    /// </summary>
    private void Start()
    {
        // Starting the clock 0.15 seconds back makes the first frame land partway into the cycle;
        // at 10 fps that is frame index 1, not 0.
        lastTime = Time.time - 0.15f;
    }
    /// <summary>
    /// Sets the row number.
    /// </summary>
    /// <param name="numb">Numb.</param>
    public void OnSetRowNumber(int numb)
    {
        // Switching rows also restarts the clock 0.25 seconds back, so the new row begins at frame
        // 2 when fps is 10.
        lastTime = Time.time - 0.25f;
        rowNumber = numb;
    }
    /// <summary>
    /// Sets the frame rate
    /// </summary>
    /// <param name="fp">Fp.</param>
    public void OnSetFps(int fp)
    {
        fps = fp;
    }
    /// <summary>
    /// Draw the sprite animation - Control texture offset, scale of image
    /// </summary>
    /// <param name="colCount">Col count.</param>
    /// <param name="rowCount">Row count.</param>
    /// <param name="rowNumber">Row number.</param>
    /// <param name="colNumber">Col number.</param>
    /// <param name="totalCells">Total cells.</param>
    /// <param name="fps">Fps.</param>
    private void SetSpriteAnimation(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
    {
        /*
         * Calculate index
         */
        int index = Mathf.FloorToInt(currentTime * fps);
        /*
         * Repeat when exhausting all cells
         */
        index = index % totalCells;
        /*
         * Size of every cell
         */
        // With 4 columns and 4 rows each cell is 0.25 by 0.25 of the texture.
        Vector2 size = new Vector2(1f / colCount, 1f / rowCount);

        /*
         * Split into row and column number
         */
        var uIndex = index % colCount;
        // Index 6 with 4 columns gives column 2, row 1, counted from the top of the sheet.
        var vIndex = index / colCount;
        /*
         * Build offset and change texture offset
         */
        offset = new Vector2((uIndex + colNumber) * size.x, 1f - size.y - (vIndex + rowNumber) * size.y);
        // The offset field keeps this value because Update checks offset.x against 0.83 to end the
        // wave.
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
        GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);
    }
}
