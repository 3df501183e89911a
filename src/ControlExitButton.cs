/*
 * Ends the current run: a finished touch plays a click, resumes the game through PauseGame, sets
 * the player's hp and the manager's lives to zero, and a quarter second later Update destroys the
 * player and asks the manager to spawn a new one.
 */
using UnityEngine;
public class ControlExitButton : MonoBehaviour
{
    public ManagerGameControll gameManager;
    public ControlPlayer playerController;
    public GameObject pauseButton;          
                                            
    private PauseGame pauseGame;            
    private float lastTime;                 
    private bool hasQuit;                   
                                            
    void Awake()
    {
        pauseGame = pauseButton.GetComponent<PauseGame>();
        hasQuit = false;
    }

    void Update()
    {
        // The 0.25 s wait counts from lastTime set in OnTouchEnded, and clearing hasQuit first
        // makes the destroy and spawn messages go out once per touch.
        if(Time.time -lastTime >0.25f && hasQuit)
        {
            hasQuit = false;
            playerController.SendMessage("OnDestroySelf");
            gameManager.SendMessage("OnSpawnNewPlayer");
        }
    }
    void OnTouchEndedAnyWhere()
    {
        GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }
    void OnTouchBegan()
    {
        GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        
     }
    void OnTouchEnded()
    {
        GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        GameObject.Find("AudioController").SendMessage("CallClick2Audio");
        hasQuit = true;
        lastTime = Time.time;
        pauseGame.SendMessage("OnContinueGame");
        playerController.hp = 0;
        gameManager.lifePlayer = 0;
    }
    
}
