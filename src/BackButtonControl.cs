/*
 * Pressing sets the GUITexture's alpha to zero; release restores 0.5, asks AudioController for the
 * second click clip and loads MainScreen.
 */
using UnityEngine;

public class BackButtonControl : MonoBehaviour {

    void OnTouchBegan() {
        GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, 0);
    }

    void OnTouchEnded() {
        GameObject.Find ("AudioController").SendMessage ("CallClick2Audio");
        GetComponent<GUITexture> ().color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
        Application.LoadLevel ("MainScreen");
    }

}
