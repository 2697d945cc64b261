/*
 * Builds the statistics screen: it draws a graph of recent scores, shows the last battle and
 * totals, all read from PlayerPrefs and the local database. Start runs createGraph and then
 * changeStatisticText. createGraph calls readLastScores to fill scoresList, modesList and
 * maxValue, creates one point block per score, then adds connecting lines and starts a coroutine.
 * After the frame ends, that coroutine reads the points' world positions and hands a closed
 * outline to the background polygon.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class statistic : MonoBehaviour {
	public GameObject pointBlock;
	public GameObject container;
	public GameObject maxLine;
	public Text maxScoreText;
	public Text statisticText;
	/// <summary>
	/// Set by readLastScores; while it stays 0, points keep their default height and the max line
	/// is hidden.
	/// </summary>
	private float maxValue;
	private float minValue;
	public List<int> scoresList = new List<int>();
	public List<string> modesList = new List<string>();
	private List<GameObject> pointsList = new List<GameObject>();
	List<Vector2> outline = new List<Vector2> ();

	public GameObject backgroundGraph;
	public Text firstYTName;
	public Text firstYTSubsNo;
	public Text secondYTName;
	public Text secondYTSubsNo;

	void Start(){
		createGraph ();
		changeStatisticText ();
	}

	private void createGraph(){
		readLastScores ();
		if (scoresList.Count > 0) {


			for (int a = 0; a < scoresList.Count; a++) {

				GameObject pointsBlock = (GameObject)Instantiate (pointBlock, new Vector2 (0, 0), Quaternion.identity);
				pointsBlock.transform.SetParent (container.transform, false);
				pointsList.Add (pointsBlock);

				// Example: scores 5 and 10 give maxValue 10 and minValue 0, so the points sit at
				// heights 200 and 400.
				if(maxValue > 0){
				pointsBlock.GetComponent<pointBlockControler> ().point.transform.localPosition = new Vector2 ( 0, 400 * ((scoresList [a] - minValue) / (maxValue-minValue)));
				}else{
					maxLine.SetActive (false);
				}

				// modesList must hold at least as many entries as scoresList, or this index
				// throws.
				pointsBlock.GetComponent<pointBlockControler> ().pointText.text = scoresList [a] + "\n" + modesList [a];
				addSecondLine (pointsBlock);
			}


			addLines ();
			maxScoreText.text = maxValue + "";

			// Runs only when there is at least one point, which getVectorValues needs for its
			// closing outline[Count - 1] and outline[0].
			StartCoroutine (getVectorValues ());
		} else {
			maxLine.SetActive (false);
		}
	}

	/// <summary>
	/// Stretches the point's vertical bar to match its height; points at height 0 or below keep the
	/// prefab's bar. Example: a height of 200 centres the bar at 95 and makes it 220 tall.
	/// </summary>
	private void addSecondLine(GameObject o){
		float value = o.GetComponent<pointBlockControler> ().point.transform.localPosition.y;
		if (value > 0) {
			o.GetComponent<pointBlockControler> ().secondLine.transform.localPosition = new Vector2 (0, (value - 10) / 2);
			o.GetComponent<pointBlockControler> ().secondLine.GetComponent<RectTransform> ().sizeDelta = new Vector2 (1, 20 + value);
		}
	}


	/// <summary>
	/// Waits until the end of the frame, after createGraph has placed the points, before reading
	/// their world positions.
	/// </summary>
	public IEnumerator getVectorValues(){
		
		bool first = true;
		yield return new WaitForEndOfFrame ();
	
		foreach (GameObject o in pointsList) {


			float x = o.transform.position.x;

			float y =  o.GetComponent<pointBlockControler> ().point.transform.position.y;

			// The outline opens with a point at the first block's x and a fixed height of 1.4. It
			// then follows each point, and the last line closes it back at height 1.4 under the
			// last block.
			if (first) {
				outline.Add (new Vector2 (x, 1.4f));
				first = false;
			}
				
			outline.Add (new Vector2 (x, y));
			
		}

		outline.Add (new Vector2 (outline [outline.Count - 1].x, outline [0].y));

		backgroundGraph.GetComponent<PolygonTester> ().addValues (outline.ToArray ());

	}

	/// <summary>
	/// Each point's LineRenderer end is set relative to that point, reaching the next point's
	/// height difference; the last point gets no line of its own.
	/// </summary>
	private void addLines(){
		
		int numberItems = pointsList.Count;
		int counter = 0;
	
		GameObject previous = null;
		float previousy;
		float currenty;
		foreach(GameObject g in pointsList) {
			if (counter == numberItems) {
				break;
			}
			counter++;
			if (previous != null) {
				previousy = previous.GetComponent<pointBlockControler> ().point.transform.localPosition.y;
				currenty = g.GetComponent<pointBlockControler> ().point.transform.localPosition.y;
				float difference = currenty - previousy;

				previous.GetComponent<pointBlockControler> ().point.GetComponent<LineRenderer> ().SetPosition (1, new Vector3 (100, difference, -1));
			}
			previous = g;
		}
	}
	/// <summary>
	/// Both stored strings are lists in which each entry ends with '-', for example "5-10-". Digits
	/// after the last '-' are not added, and every score segment must parse as an int.
	/// </summary>
	private void readLastScores(){
		string scores = PlayerPrefs.GetString ("lastScores");
		string modes = PlayerPrefs.GetString ("lastModes");
		string score = string.Empty; 
		string mode = string.Empty;
		if (scores.Length > 0) {
			// maxValue is not reset here; it stays at its value from any earlier call.
			minValue = 0;

			foreach (char c in scores) {
				if (c == '-') {
					if (int.Parse(score) > maxValue) {
						maxValue = int.Parse (score);
					}
					scoresList.Add (int.Parse (score));
					score = string.Empty;
				} else {
					score = score + c;
				}
			}


			foreach (char c in modes) {
				if (c == '-') {
					modesList.Add (mode);
					mode = string.Empty;
				} else {
					mode = mode + c;
				}
			}
		}
	}

	private void changeStatisticText(){
		DataService d = new DataService ("db.db");
		IEnumerable<Youtubers> spr = d.GetRecord (4);
	
		int noLike = 0;
		// noLike is set to the row count once a record is returned; if GetRecord yields nothing,
		// it stays 0.
		foreach (var r in spr) {
			noLike = d.numberRows ();
		}
		//split lastBattle string
		List<string> splitAttr = new List<string>();

		string part = string.Empty;
		// "lastBattle" entries each end with '|'. At least four such entries are needed: first
		// name, first subscriber count, second name, second subscriber count.
		if (PlayerPrefs.GetString ("lastBattle").Length > 0) {
			foreach (char c in PlayerPrefs.GetString ("lastBattle")) {
				if (c == '|') {
					splitAttr.Add (part);
						part = string.Empty;
					} else {
						part = part + c;
					
					}
				
			}

			firstYTName.text = splitAttr [0];
			firstYTSubsNo.text = splitAttr [1];
			secondYTName.text = splitAttr [2];
			secondYTSubsNo.text = splitAttr [3];
		} else {
				// With no stored battle, all four fields show the same fixed text.
				firstYTName.text = "brak danych";
			firstYTSubsNo.text = "brak danych";
			secondYTName.text = "brak danych";
			secondYTSubsNo.text = "brak danych";
		}

		int numberGames = PlayerPrefs.GetInt ("numberGamesStandard") + PlayerPrefs.GetInt ("numberGamesFast");
		int numberWinGames = PlayerPrefs.GetInt ("winGamesStandard") + PlayerPrefs.GetInt ("winGamesFast");

		// With no games played this is 0/0, which gives NaN, so it is shown as 0.
		float avgPointsGame = (float)numberWinGames / numberGames;
		if (float.IsNaN (avgPointsGame)) {
			avgPointsGame = 0;
		}
		int bestScore = PlayerPrefs.GetInt ("bestScore");
		int bestScoreFast = PlayerPrefs.GetInt ("bestScoreFast");
		statisticText.text = "Ilość rozegranych gier: " + numberGames + "\nIlość wygranych pojedynków: " + numberWinGames + "\nŚrednia ilość punktów na grę: " + avgPointsGame.ToString("0.00") + "\nIlość polubionych YouTuberów: " + noLike.ToString() + "\nNajlepszy wynik - klasyczny: " + bestScore.ToString() + "\nNajlepszy wynik - szybki: " + bestScoreFast.ToString();
	}




}
