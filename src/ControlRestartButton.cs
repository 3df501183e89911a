using UnityEngine;
/// <summary>
/// Control button restart: reloads the level when the user touches it
/// </summary>
public class ControlRestartButton : MonoBehaviour {
    void OnTouchEndedAnyWhere()
    {
        GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }
    void OnTouchBegan()
    {
        GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        // The scene reloads as soon as the touch begins, without waiting for release.
        Application.LoadLevel("InGame");
    }
    
}
