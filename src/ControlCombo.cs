using UnityEngine;
/// <summary>
/// Show combo scores when bosses were destroyed by hero
/// </summary>
public class ControlCombo : MonoBehaviour {

    public GameObject graphicC;

    void Start () {
	    
    }

    void OnDeactive()
    {
       
    }

    /// <summary>
    /// Get the num of combo to show
    /// </summary>
    /// <param name="g">The combo count.</param>
    void OnGetCombo(int g)
    {
        // Counts below 2 map to -1 and show nothing; 2-4, 5-7, 8-11 and 12 or more pick columns 0
        // to 3.
        if (g >= 2 && g < 5)
            g = 0;
        else if (g >= 5 && g < 8)
            g = 1;
        else if (g >= 8 && g < 12)
            g = 2;
        else if (g >= 12)
            g = 3;
        else g =-1;
       if ( g >= 0)
       {
            // The picked column goes to the combo graphic by message name, so that object must
            // handle OnSetColNumber.
            graphicC.SendMessage("OnSetColNumber", g);
       }
         
    }

}
