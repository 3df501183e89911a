/*
 * Toggles pause from a touch on the attached GUITexture or the m key, playing a sound on each
 * toggle. Update sets Time.timeScale and tells audioBG to pause or resume, while FixedUpdate
 * slides pauseMenu one unit right on pause or left on resume. hasChanged passes a toggle from
 * Update to FixedUpdate, and hasMoved passes the finished slide back, so time freezes only after
 * the menu has moved. Once OnGameOver is received, Update ignores all input.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseGame : MonoBehaviour
{
    public bool isPaused;
    public bool hasChanged;
    public bool hasMoved;
    public bool checkGameOver;
    public Camera camera;
    public GameObject pauseMenu;
    public GameObject audioBG;
    public float smooth;
    private GUITexture texture;
    private Touch touch;
    private AudioSource audioSource;

    private void Awake(){
		this.texture = this.GetComponent<GUITexture>();	
        this.audioSource = this.GetComponent<AudioSource>();
	}

    // Use this for initialization
    void Start()
    {
        // Zero counts as unset, so smooth falls back to 5.
        if(smooth == 0){
            smooth = 5;
        }

        hasChanged = false;
        hasMoved = false;
        this.checkGameOver = false;
    }

    // Update is called once per frame
    void Update () {
        if(!this.checkGameOver){
            int i = 0;

			while(i < Input.touchCount){
				this.touch = Input.GetTouch(i);
				if(this.touch.phase == TouchPhase.Began){
					if(this.texture != null && this.texture.HitTest(this.touch.position, this.camera)){
						if(this.isPaused){
							this.isPaused = false;
							this.hasChanged = true;
							this.audioSource.Play();
						}else{
							this.isPaused = true;
							this.hasChanged = true;
							this.audioSource.Play();
						}
					}
				}

				i++;
			}

			if(Input.GetKeyDown("m")){
				if(this.isPaused){
					this.isPaused = false;
					this.hasChanged = true;
					this.audioSource.Play();
				}else{
					this.isPaused = true;
					this.hasChanged = true;
					this.audioSource.Play();
				}
			}

			// Waiting for hasMoved lets FixedUpdate run the slide while timeScale is still 1.
			if(this.isPaused && this.hasMoved){
				Time.timeScale = 0f;
				this.hasMoved = false;
                this.audioBG.SendMessage("OnAudioPaused");
			}else if(!this.isPaused){
				Time.timeScale = 1f;
				this.hasMoved = false;
                this.audioBG.SendMessage("OnAudioResumed");
			}
        }
    }

    void FixedUpdate(){
		if(this.isPaused && this.hasChanged){
			Vector3 newPositionIn = new Vector3(1,0,0);
			this.pauseMenu.transform.Translate(newPositionIn);
			this.hasChanged = false;
			this.hasMoved = true;
		}

		if(!this.isPaused && this.hasChanged){
			Vector3 newPositionOut = new Vector3(-1,0,0);
			this.pauseMenu.transform.Translate(newPositionOut);
			this.hasChanged = false;
			this.hasMoved = true;
		}
	}

    /// <summary>
    /// This resumes without a click sound, and the next Update restores time and audio.
    /// </summary>
    public void OnContinueGame(){
        this.isPaused = false;
        this.hasChanged = true;
    }

    public void OnGameOver(){
        this.checkGameOver = true;
    }
}
