using UnityEngine;

/// <summary>
/// Plays short clips on request: message handlers pick a clip and raise a flag, and the next Update
/// stops any current sound and plays the chosen clip. Start mutes the source when autoMute is set
/// and the saved audio value is not 1.
/// </summary>
public class AudioInGame : MonoBehaviour {
	
	public AudioClip[] clips;
	public bool autoMute;
	
	private AudioClip currentClip;
	private AudioSource audioGame;
	
	private bool hasPlay;
	private bool hasMute;
	
	void Start(){
		hasPlay = false;
		audioGame = gameObject.GetComponent<AudioSource>();
		currentClip = clips[0];
		if (autoMute) {
			if (PlayerPrefs.HasKey ("audio")) {
				if (PlayerPrefs.GetInt ("audio") == 1) {
					hasMute = false;
				} else {
					hasMute = true;
				}
			}
		}

		if (hasMute) {
			audioGame.mute = true;
		} else {
			audioGame.mute = false;
		}


	}
	
	void Update(){
		
		// Several requests in one frame produce a single restart, using the clip chosen last.
		if(hasPlay){
			hasPlay = false;
			if(audioGame.isPlaying)
				audioGame.Stop();
			
			audioGame.clip = OnGetClip();
			audioGame.Play ();
		}
		
	}
	
	public void OnSetClip(int t){
		// The number is 1-based: t = 2 selects clips[1], while 0 or a value above the array length
		// keeps the current clip.
		int i = 0;
		foreach (AudioClip c in clips) {
			i++;
			if(t == i)
				currentClip = c;
		}
	}

	public AudioClip OnGetClip(){
		return currentClip;
	}

	public void OnSetHasPlay(){
		if(!hasPlay)
			hasPlay = true;
	}
	
	public void OnSetStop(){
		audioGame.Stop();
	}

	void CallClickAudio(){
		OnSetClip(1);
		OnSetHasPlay();
	}

	void CallClick2Audio(){
		OnSetClip(2);
		OnSetHasPlay();
	}

	void INeedAudioSk(){
		CallClickAudio();
	}

	void INeedAudioFoodItem(){
		CallClickAudio();
	}

	/// <summary>
	/// Sent every unpaused frame; UnPause leaves music that is already playing alone.
	/// </summary>
	void OnAudioResumed(){
		audioGame.UnPause();
	}

	void OnAudioPaused(){
		audioGame.Pause();
	}
}
