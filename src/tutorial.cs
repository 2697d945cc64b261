/*
 * Steps through a five-page tutorial overlay by turning its blocks and texts on and off.
 * enableTutorial shows the first page, and each call to next hides everything and then shows the
 * following page. After the last page, the overlay closes and a PlayerPrefs flag is stored for the
 * current mode.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {
	public GameObject gornyBlok;
	public GameObject dolnyBlok;
	public GameObject tekst1;
	public GameObject tekst2;
	public GameObject tekst3;
	public GameObject tekst4;
	public GameObject tekst5;
	public GameObject textHowToPlay;
	private int tutPage = 0;
	/// <summary>
	/// Leaves textHowToPlay untouched, so it stays as it was until page 4 turns it off.
	/// </summary>
	private void closeAll(){
		gornyBlok.SetActive (false);
		dolnyBlok.SetActive (false);
		tekst1.SetActive (false);
		tekst2.SetActive (false);
		tekst3.SetActive (false);
		tekst4.SetActive (false);
		tekst5.SetActive (false);
	}
	public bool mode;

	public void next(){
			
		tutPage = tutPage + 1;
		closeAll ();
		if (tutPage == 1) {
			dolnyBlok.SetActive (true);
				tekst2.SetActive (true);
		}
			
		if (tutPage == 2) {
			tekst3.SetActive (true);
		}

		if (tutPage == 3) {
			// mode picks which block is shown: false shows the bottom block and true shows the top
			// one. The same flag picks the PlayerPrefs key at the end.
			if (!mode) {
				dolnyBlok.SetActive (true);
			} else {
				gornyBlok.SetActive (true);
			}
			tekst4.SetActive (true);

		}

		if (tutPage == 4) {
			textHowToPlay.SetActive (false);
			tekst5.SetActive (true);
		
		}
		if (tutPage > 4) {
			this.gameObject.SetActive (false);
			if (mode) {
				PlayerPrefs.SetInt ("tutorialFast", 1);
			} else {
				PlayerPrefs.SetInt ("tutorialStandard", 1);
			}
			// Resetting to 0 lets the tutorial be run again from enableTutorial followed by next.
			tutPage = 0;
		}
	}


	public void enableTutorial () {
		gornyBlok.SetActive (true);
		tekst1.SetActive (true);
	}


}
