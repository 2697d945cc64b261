/*
 * Runs the standard higher-or-lower round, in which two database entries are stacked in the
 * container and the player guesses whether the newer one has more than the older, revealed one.
 * Start waits briefly before addFirstBlock runs. A chain of coroutines (delayMoveUp, delay,
 * addNewBlock) then slides the first block up, brings in the next one and re-enables the buttons.
 * inputAttributes passes each loaded count through moveData, so firstSubNo and secondSubNo hold
 * the older and newer counts that checkAnswer compares. A correct guess rotates the blocks through
 * moveOldBlock and scores a point, while a wrong one ends in koniecGry, which writes statistics
 * and the recent-score history to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class gameControler : MonoBehaviour
{

	/// <summary>
	/// old is the upper block, whose count is revealed, and actual is the newer one being guessed;
	/// toRemove keeps the outgoing block until its delayed Destroy.
	/// </summary>
	GameObject toRemove;
	GameObject old;
	GameObject actual;

	public GameObject answerResult;

	public GameObject container;
	public GameObject blockObject;
	public GameObject endGameMenu;
	public GameObject tutorialMenu;
	/// <summary>
	/// lastNumber is the most recently drawn id; it is passed to addNewBlock so that a history
	/// reset does not repeat it immediately.
	/// </summary>
	int lastNumber;
	int firstSubNo;
	int secondSubNo;
	string firstName;
	string secondName;
	string YTname;
	/// <summary>
	/// While this is true, Update overwrites the newer block's count text with random digits every
	/// frame.
	/// </summary>
	bool startGenerate;
	Text actualSubNoText;
	public GameObject groupButtons;
	public Text scoreText;
	int score;
	public Text endGameScoreText;
	public Text bestScore;
	public Text shareScore;
	arrays a;
	List<int> scoresList = new List<int>();
	List<string> modesList = new List<string>();
	/// <summary>
	/// Ids drawn since the last reset, used to avoid repeats.
	/// </summary>
	List<int> randList = new List<int>();
	/// <summary>
	/// Exclusive upper bound for the integer Random.Range, so ids run from 1 to 83.
	/// </summary>
	int sizeDataBase = 84;


	void Start()
	{
		// arrays supplies the background sprites, indexed by id minus one.
		a = GameObject.Find("gameController").GetComponent<arrays>();
		checkTutorial();
		StartCoroutine(firstDelay(0.1f));
		Camera.main.GetComponent<AdMob>().RequestInterstitial();
	}

	void addFirstBlock()
	{
		// The first id needs no repeat check because randList is still empty.
		int rand = Random.Range(1, sizeDataBase);
		lastNumber = rand;
		GameObject o = Instantiate(blockObject, new Vector2(800, -125) , Quaternion.identity) as GameObject;
		o.transform.SetParent(container.transform, false);
		// first is true, so this block's count is written right away, since it is the reference
		// the player compares against.
		inputAttributes(rand, o, true);
		// The move-up coroutine also schedules addNewBlock and the button re-enable, so neither is
		// called here.
		StartCoroutine(delayMoveUp(0.5f, o));
		randList.Add(rand);
		old = o;
		showSubNo(o);
		changeColor(o);
		changeIndex(o, rand);

	}

	IEnumerator firstDelay(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		addFirstBlock();
	}

	IEnumerator delay(float waitTime, int lastRand)
	{
		yield return new WaitForSeconds(waitTime);
		addNewBlock(lastRand, -125);
		yield return new WaitForSeconds(0.5f);
		groupButtons.SetActive(true);
	}

	IEnumerator delayMoveUp(float waitTime, GameObject o)
	{
		yield return new WaitForSeconds(waitTime);
		o.GetComponent<Animator>().SetTrigger("przesuniecie");
		// lastNumber is read when this coroutine is created, after the wait, so it is the id of
		// the block that was just placed.
		StartCoroutine(delay(0.4f, lastNumber));

	}

	IEnumerator removeOld(float waitTime, GameObject o)
	{
		yield return new WaitForSeconds(waitTime);
		Destroy(o);
	}

	void addNewBlock(int lastRand, int y)
	{
		int rand = 0;
		// Once more than 82 ids are stored, all 83 possible ids have been used, so the history
		// restarts holding only the last id and the draw avoids just that one. Example: with 83
		// entries and lastRand 17, the list becomes [17] and any id except 17 is accepted.
		if(randList.Count > sizeDataBase-2) {
			randList.Clear();
			randList.Add(lastRand);
			while(true) {
				rand = Random.Range(1, sizeDataBase);
				if(rand != lastRand) {
					break;
				}
			}
		} else {
			// Redraws until an unused id appears; with 82 ids used, only 1 draw in 83 is accepted.
			while(true) {
				rand = Random.Range(1, sizeDataBase);
				if(!randList.Contains(rand)) break;
			}
		}
		
		randList.Add(rand);
		GameObject o = Instantiate(blockObject, new Vector2(800, y), Quaternion.identity) as GameObject;
		o.transform.SetParent(container.transform, false);
		// first is false, so the count stays hidden until checkAnswer reveals it.
		inputAttributes(rand, o, false);
		actual = o;
		lastNumber = rand;
		// Cached for the spinning digits in Update and for the final reveal in checkAnswer.
		actualSubNoText = o.GetComponent<blockControler>().subText;
		changeColor(o);
		changeIndex(o, rand);

	}


	void changeColor(GameObject block)
	{
		Image underBlock = block.GetComponent<blockControler>().underBlock.GetComponent<Image>();
		// A fixed palette of 16 colours, each equally likely.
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
		// Every returned record is visited and the last one wins; with no rows, the block shows an
		// empty name and a count of 0.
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
			// A literal backslash-n in Categories becomes a real line break; the seed rows hold real ones.
			specialization = y.Categories.Replace("\\n", "\n");
		}

		// Sprites are indexed from zero, so id 1 uses backgroundImages[0].
		script.background.sprite = a.backgroundImages[id-1];
		if(first) {
			script.subText.text = formattedText(subs.ToString());
		}
		script.subName.text = name;
		script.spec.text = specialization;

		YTname = name;
		moveData(subs, name);
	}

	/// <summary>
	/// The first call, while secondSubNo is still 0, fills only the second slot, and each later
	/// call moves the second pair into the first. Example: loading 500000 and then 800000 leaves
	/// firstSubNo at 500000 and secondSubNo at 800000.
	/// </summary>
	void moveData(int subNo, string name)
	{
		if(secondSubNo == 0) {
			secondSubNo = subNo;
			secondName = name;
		} else {
			firstSubNo = secondSubNo;
			secondSubNo = subNo;
			firstName = secondName;
			secondName = name;
		}
	}

	void showSubNo(GameObject block)
	{
		blockControler script = block.GetComponent<blockControler>();
		script.subBlock.gameObject.SetActive(true);
	}

	/// <summary>
	/// The previous old block animates out and is destroyed after 1 s, and actual becomes old and
	/// moves up; delayMoveUp then spawns the next actual.
	/// </summary>
	void moveOldBlock()
	{
		toRemove = old;
		old = actual;
		toRemove.GetComponent<Animator>().SetTrigger("usuniecie");   //usuwam starego
		StartCoroutine(delayMoveUp(0.4f, old));
		StartCoroutine(removeOld(1.0f, toRemove));
		showSubNo(old);
	}

	public void clickAnswer(bool value)
	{
		StartCoroutine(checkAnswer(0.5f, value));
	}

	IEnumerator checkAnswer(float waitTime, bool value)
	{
		// The buttons are hidden so that no second answer can start during the reveal.
		groupButtons.SetActive(false);
		actual.GetComponent<blockControler>().subBlock.SetActive(true);
		// Random digits spin for waitTime seconds before the real count is written.
		startGenerate = true;
		yield return new WaitForSeconds(waitTime);
		startGenerate = false;
		actualSubNoText.text = formattedText(secondSubNo.ToString());

		// value true means the player claims the newer block has more; the comparisons are strict,
		// so equal counts lose with either answer.
		if(value)
		{
			if(firstSubNo < secondSubNo)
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
			if(firstSubNo > secondSubNo)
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
			// Random values have 5 to 7 digits, so formattedText can always format them.
			int rand = Random.Range(10000, 10000000);
			actualSubNoText.text = formattedText(rand.ToString());
		}  
	}

	/// <summary>
	/// Groups digits by length: 12345 gives "12 345", 1234567 gives "1 234 567" and 12345678 gives
	/// "12 345 678". Any other length returns an empty string.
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
		// Across losses the counter goes 0, 1, 2, and the interstitial shows once it exceeds 1, so
		// it appears on every third game over and the counter then resets.
		if(PlayerPrefs.GetInt("interstitialCount") > 1) {
			Camera.main.GetComponent<AdMob>().showInterstitial();
			PlayerPrefs.SetInt("interstitialCount", 0);
		} else {
			PlayerPrefs.SetInt("interstitialCount", PlayerPrefs.GetInt("interstitialCount")+1);
		}
		Camera.main.GetComponent<AdMob>().showBanner();
		// Saved as name|count|name|count|, with the older block first.
		PlayerPrefs.SetString("lastBattle", firstName + "|" + firstSubNo + "|" + secondName + "|" + secondSubNo +"|");
		PlayerPrefs.SetInt("numberGamesStandard", PlayerPrefs.GetInt("numberGamesStandard")+1);
		// winGamesStandard accumulates total points rather than a count of wins.
		PlayerPrefs.SetInt("winGamesStandard", PlayerPrefs.GetInt("winGamesStandard") + score);
		endGameMenu.SetActive(true);
		if(score > PlayerPrefs.GetInt("bestScore")) {
			PlayerPrefs.SetInt("bestScore", score);
		}
		bestScore.text = "NAJLEPSZY WYNIK: " + PlayerPrefs.GetInt("bestScore");
		endGameScoreText.text = score + string.Empty;
		shareScore.text = score + string.Empty;

		readLastScores();

		// At most eight history entries are kept: with eight stored, the oldest is dropped and the
		// current score appended, and with seven or fewer the score is simply appended. Both modes
		// write these same keys, and this mode tags its entries T1.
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
			modesTemp += "T1-";

			PlayerPrefs.SetString("lastScores", scoresTemp);
			PlayerPrefs.SetString("lastModes", modesTemp);

		} else {
			PlayerPrefs.SetString("lastScores", PlayerPrefs.GetString("lastScores") + score + "-");
			PlayerPrefs.SetString("lastModes", PlayerPrefs.GetString("lastModes") + "T1-");
		}
	}


	public int getScore()
	{
		return score;
	}

	void checkTutorial()
	{
		// A missing key reads as 0, so the tutorial shows until a nonzero value is stored.
		if(PlayerPrefs.GetInt("tutorialStandard") == 0) {
			tutorialMenu.SetActive(true);
			tutorialMenu.GetComponent<tutorial>().enableTutorial();
		}
	}


	/// <summary>
	/// Splits the strings on dashes into scoresList and modesList; characters after the last dash
	/// are ignored, and an empty string yields no entries.
	/// </summary>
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
