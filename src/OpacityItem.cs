/*
 * Pulses the renderer's material by stepping opc down to 0.8 and back up to 1 on each OnGUI call.
 * All four colour channels, alpha included, follow opc.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpacityItem : MonoBehaviour
{
    public float opc;
    private bool change;

    // Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnGUI(){
		if(!this.change){
			if(this.opc > 0.8){
				this.opc -= 0.025f;
			}else{
				this.change = true;
			}
		}else{
			if(this.opc < 1f){
				this.opc += 0.025f;
			}else{
				this.change = false;
			}
		}

		this.GetComponent<Renderer>().material.color = new Color(this.opc, this.opc, this.opc, this.opc);
	}
}
