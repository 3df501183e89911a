/*
 * Resumes play on touch: touch down drops the button texture's alpha to zero, and release restores
 * half alpha, plays a click and sends OnContinueGame to the PauseGame component fetched in Awake.
 */
using UnityEngine;
public class ControlResumeButton : MonoBehaviour
{

    public GameObject pauseButton;
    PauseGame pauseGame;
    void Awake()
    {
        pauseGame = pauseButton.GetComponent<PauseGame>();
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
        GameObject.Find("AudioController").SendMessage("CallClick2Audio");
        GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        pauseGame.SendMessage("OnContinueGame");
    }
    
}
