/*
 * Runs the fast mode, in which one database entry is shown beside a value block holding a random
 * number within about 10% of that entry's count, and the player guesses whether the real count is
 * higher. firstDelay drives each round: it places a block through addFirstBlock and draws the
 * value in addValueBlock. After half a second it stops the spinning digits, shows the value and
 * enables the buttons. checkAnswer compares rand with firstSubNo and reveals the real count. On
 * success moveOldBlock removes the block and restarts firstDelay, and on failure koniecGry records
 * statistics and the shared score history.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class gameControlerFast : MonoBehaviour
{

	GameObject toRemove;
	GameObject old;
	GameObject actual;

	public GameObject answerResult;

	public GameObject container;
	public GameObject blockObject;
	public GameObject endGameMenu;
	public GameObject blockValue;
	public GameObject tutorialMenu;
	/// <summary>
	/// Id of the current block, which the next draw avoids after a history reset.
	/// </summary>
	public int lastNumber;
	/// <summary>
	/// Real count of the current block, set by inputAttributes.
	/// </summary>
	public int firstSubNo;
	public Text SubCountText;
	string YTname;
	bool startGenerate;
	Text actualSubNoText;
	public GameObject groupButtons;
	public Text scoreText;
	int score;
	/// <summary>
	/// The value the player compares against; Update uses its own local variable so that the
	/// spinning display does not change it.
	/// </summary>
	public int rand;
	public Text endGameScoreText;
	public Text bestScore;
	arrays a;
	public  List<int> scoresList = new List<int>();
	public List<string> modesList = new List<string>();
	public List<int> randList = new List<int>();
	int sizeDataBase = 84;


	void Start()
	{
		a = GameObject.Find("gameController").GetComponent<arrays>();
		checkTutorial();
		// Set before the first block so that SubCountText spins until firstDelay stops it.
		startGenerate = true;
		StartCoroutine(firstDelay(0.1f));
		Camera.main.GetComponent<AdMob>().RequestInterstitial();
	}

	void addFirstBlock()
	{
		
		// The same no-repeat draw as the standard mode: past 82 stored ids, the history restarts
		// holding only lastNumber.
		if(randList.Count > sizeDataBase-2) {
			randList.Clear();
			randList.Add(lastNumber);
			while(true) {
				rand = Random.Range(1, sizeDataBase);
				if(rand != lastNumber) {
					break;
				}
			}
		} else {
			while(true) {
				rand = Random.Range(1, sizeDataBase);
				if(!randList.Contains(rand)) break;
			}
		}
		

		lastNumber = rand;
		GameObject o = Instantiate(blockObject, new Vector2(800, 365), Quaternion.identity) as GameObject;
		o.transform.SetParent(container.transform, false);
		// first is unused here, so the real count is written only in checkAnswer.
		inputAttributes(rand, o, true);
		actualSubNoText = o.GetComponent<blockControler>().subText;
		randList.Add(rand);
		old = o;
		showSubNo(o);
		// This changeColor takes the GameObject that holds the Image, so the block's underBlock is
		// passed in.
		changeColor(o.GetComponent<blockControler>().underBlock);
		changeIndex(o, rand);

	}

	IEnumerator firstDelay(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		addFirstBlock();
		addValueBlock();
		yield return new WaitForSeconds(0.5f);
		startGenerate = false;
		groupButtons.SetActive(true);
		// The drawn value replaces the spinning digits.
		SubCountText.text = formattedText(rand.ToString());
	}



	IEnumerator removeOld(float waitTime, GameObject o)
	{
		yield return new WaitForSeconds(waitTime);
		Destroy(o);
	}

	void addValueBlock()
	{
		// The half-width is 10% of the count, truncated. Example: 1500000 gives a range of 150000,
		// and since the integer Random.Range excludes its maximum, rand lies from 1350000 to
		// 1649999.
		int range = (int)(firstSubNo * 0.1); // z 10%
		int minValue = firstSubNo - range;
		int maxValue = firstSubNo + range;

		rand = Random.Range(minValue, maxValue);
		changeColor(blockValue);
	}

	void changeColor(GameObject block)
	{
		Image underBlock = block.GetComponent<Image>();
		Color32[] tabkolory = {
		new Color32(243, 66, 53, 255),
		new Color32(155, 38, 175, 255),
		new Color32(102, 57, 182, 255),
		new Color32(62, 80, 180, 255),
		new Color32(32, 149, 242, 255),
		new Color32(2, 168, 243, 255),
		new Color32(0, 187, 211, 255),
		new Color32(0, 149, 135, 255),
		new Color32(75, 174, 79, 255),
		new Color32(138, 194, 73, 255),
		new Color32(254, 192, 6, 255),
		new Color32(254, 151, 0, 255),
		new Color32(254, 86, 33, 255),
		new Color32(120, 84, 71, 255),
		new Color32(157, 157, 157, 255),
		new Color32(95, 124, 138, 255)
		};

		int index = Random.Range(0, tabkolory.Length);
		underBlock.color = tabkolory[index];
	}

	void changeIndex(GameObject block, int index)
	{
		blockControler script = block.GetComponent<blockControler>();
		script.indexNumber = index;
	}

	void inputAttributes(int id, GameObject block, bool first)
	{
		DataService ds = new DataService("db.db");
		var yt = ds.GetRecord(id);
		blockControler script = block.GetComponent<blockControler>();

		string name = string.Empty;
		int subs = 0;
		string specialization = string.Empty;
		foreach(var y in yt)
		{
			name = y.Name;
			subs = y.Subs;
			specialization = y.Categories.Replace("\\n", "\n");
		}

		script.background.sprite = a.backgroundImages[id-1];
		script.subName.text = name;
		script.spec.text = specialization;
		

		YTname = name;
		// inputAttributes must run before addValueBlock, because addValueBlock reads this count.
		firstSubNo = subs;
	}



	void showSubNo(GameObject block)
	{
		blockControler script = block.GetComponent<blockControler>();
		script.subBlock.gameObject.SetActive(true);
	}

	/// <summary>
	/// Removes the answered block after its exit animation and starts the next round; startGenerate
	/// resumes the spin until that round's firstDelay stops it.
	/// </summary>
	void moveOldBlock()
	{
		toRemove = old;
		toRemove.GetComponent<Animator>().SetTrigger("usuniecie");   //usuwam starego
		StartCoroutine(removeOld(1.0f, toRemove));
		StartCoroutine(firstDelay(0.1f));
		startGenerate = true;
	}

	public void clickAnswer(bool value)
	{
		StartCoroutine(checkAnswer(0.5f, value));
	}

	IEnumerator checkAnswer(float waitTime, bool value)
	{
		groupButtons.SetActive(false);
		old.GetComponent<blockControler>().subBlock.SetActive(true);
		// The real count is revealed at once, without the spinning stage of the standard mode.
		actualSubNoText.text = formattedText(firstSubNo.ToString());
		// value true means the player says the real count is higher than the shown value; an exact
		// match loses with either answer.
		if(value)
		{
			if(rand < firstSubNo)
			{
				if(PlayerPrefs.GetInt("noVibrations") == 0) {
					Vibration.Vibrate(100);
				}
				answerResult.GetComponent<Animator>().SetTrigger("correct");
				yield return new WaitForSeconds(0.5f);
				moveOldBlock();
				addScorePoint();
			} else {
				if(PlayerPrefs.GetInt("noVibrations") == 0) {
					long[] pattern = { 0, 100, 50, 100 };
					Vibration.Vibrate(pattern, -1);
				}
				answerResult.GetComponent<Animator>().SetTrigger("false");
				yield return new WaitForSeconds(0.6f);
				koniecGry();
			}
		} else {
			if(rand > firstSubNo)
			{
				if(PlayerPrefs.GetInt("noVibrations") == 0) {
					Vibration.Vibrate(100);
				}
				answerResult.GetComponent<Animator>().SetTrigger("correct");
				yield return new WaitForSeconds(0.5f);
				moveOldBlock();
				addScorePoint();
			} else {
				if(PlayerPrefs.GetInt("noVibrations") == 0) {
					long[] pattern = { 0, 100, 50, 100 };
					Vibration.Vibrate(pattern, -1);
				}
				answerResult.GetComponent<Animator>().SetTrigger("false");
				yield return new WaitForSeconds(0.6f);
				koniecGry();

			}

		}

	}




	void Update()
	{
		if(startGenerate) {
			// A local variable is used so that the field rand, which checkAnswer compares, keeps
			// its value.
			int rand2 = Random.Range(10000, 10000000);
			SubCountText.text = formattedText(rand2.ToString());
		}
	
	}

	/// <summary>
	/// The same digit grouping as the standard mode; lengths outside 5 to 8 give an empty string.
	/// </summary>
	string formattedText(string text)
	{
		string tempText = string.Empty;
		if(text.Length == 5) {
			tempText = string.Empty + text[0] + text[1] + " " + text[2] + text[3] + text[4];
		}
		if(text.Length == 6) {
			tempText = string.Empty + text[0] + text[1] + text[2] + " " + text[3] + text[4] + text[5];
		}
		if(text.Length == 7) {
			tempText = string.Empty + text[0] + " " + text[1] + text[2] + text[3] + " " + text[4] + text[5] + text[6];
		}
		if(text.Length == 8) {
			tempText = string.Empty + text[0] + text[1] + " " + text[2] + text[3] + text[4] + " " + text[5] + text[6] + text[7];
		}

		return tempText;
	}

	void addScorePoint()
	{
		score += 1;
		scoreText.text = "WYNIK " + score;
	}

	void koniecGry()
	{
		// The same every-third-loss interstitial counter as the standard mode, shared through the
		// same key.
		if(PlayerPrefs.GetInt("interstitialCount") > 1) {
			Camera.main.GetComponent<AdMob>().showInterstitial();
			PlayerPrefs.SetInt("interstitialCount", 0);
		} else {
			PlayerPrefs.SetInt("interstitialCount", PlayerPrefs.GetInt("interstitialCount") + 1);
		}
		Camera.main.GetComponent<AdMob>().showBanner(); 
		PlayerPrefs.SetInt("numberGamesFast", PlayerPrefs.GetInt("numberGamesFast") + 1);
		// winGamesFast sums points across games.
		PlayerPrefs.SetInt("winGamesFast", PlayerPrefs.GetInt("winGamesFast") + score);
		endGameMenu.SetActive(true);
		if(score > PlayerPrefs.GetInt("bestScoreFast")) {
			PlayerPrefs.SetInt("bestScoreFast", score);
		}
		bestScore.text = "NAJLEPSZY WYNIK: " + PlayerPrefs.GetInt("bestScoreFast");
		endGameScoreText.text = score + string.Empty;

		readLastScores();
		// The same shared eight-entry history, with this mode tagging its entries T2.
		if(scoresList.Count > 7) {

			scoresList.RemoveAt(0);
			modesList.RemoveAt(0);

			string scoresTemp = string.Empty;
			string modesTemp = string.Empty;

			foreach(var s in scoresList) {
				scoresTemp += s + "-";
			}
			foreach(var m in modesList) {
				modesTemp += m + "-";
			}

			scoresTemp += score + "-";
			modesTemp += "T2-";

			PlayerPrefs.SetString("lastScores", scoresTemp);
			PlayerPrefs.SetString("lastModes", modesTemp);

		} else {
			PlayerPrefs.SetString("lastScores", PlayerPrefs.GetString("lastScores") + score + "-");
			PlayerPrefs.SetString("lastModes", PlayerPrefs.GetString("lastModes") + "T2-");
		}
	}

	public int getScore()
	{
		return score;
	}

	void checkTutorial()
	{
		// This tutorial flag is separate from the standard mode's.
		if(PlayerPrefs.GetInt("tutorialFast") == 0) {
			tutorialMenu.SetActive(true);
			tutorialMenu.GetComponent<tutorial>().enableTutorial();
		}
	}


	void readLastScores()
	{
		string scores = PlayerPrefs.GetString("lastScores");
		string modes = PlayerPrefs.GetString("lastModes");

		string temp = string.Empty;
		foreach(char letter in scores) {
			if(letter == '-') {    //wykrylismywpis
				scoresList.Add(int.Parse(temp));
				temp = string.Empty;
			} else {
				temp += letter;
			}
		}

		temp = string.Empty;
		foreach(char letter in modes) {
			if(letter == '-') {
				modesList.Add(temp);
				temp = string.Empty;
			} else {
				temp += letter;
			}
		}
	}
}
