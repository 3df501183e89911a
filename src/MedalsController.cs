/*
 * Reads the best distance from ES2, or else from PlayerPrefs (copying it into ES2), and hides
 * every medal whose threshold is above it.
 */
using UnityEngine;

public class MedalsController : MonoBehaviour {

	public GameObject beginnerMedal;
	public GameObject noviceMedal;
	public GameObject advancedMedal;
	public GameObject expertMedal;
	public GameObject legendMedal;

	public int beginnerDistance;
	public int noviceDistance;
	public int advancedDistance;
	public int expertDistance;
	public int legendDistance;

	void Start () {
		int average;
		if (ES2.Exists ("high")) {
			average = ES2.Load<int> ("high");
		} else {
			average = PlayerPrefs.GetInt ("high", 0);
			ES2.Save (average, "high");
		}

		// Each check is independent and a tie keeps the medal: with a best of 500 and thresholds
		// 100, 500, 1000, 2000 and 5000, the first two stay shown and the rest are hidden.
		if (average < beginnerDistance) {
			beginnerMedal.SetActive (false);
		} 

		if (average < noviceDistance) {
			noviceMedal.SetActive (false);
		} 

		if (average < advancedDistance) {
			advancedMedal.SetActive (false);
		} 

		if (average < expertDistance) {
			expertMedal.SetActive (false);
		} 

		if (average < legendDistance) {
			legendMedal.SetActive (false);
		} 
	}

}
