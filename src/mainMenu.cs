/*
 * Fills the main menu with both modes' best scores and hides the remove-ads button once removeAds
 * is 1. It also lists every database name, with a header for each change of first letter.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainMenu : MonoBehaviour
{
	public Text bestScoreClassic;
	public Text bestScoreUnderMillion;
	public Text allYTNames;

	void Start()
	{
		bestScoreClassic.text = PlayerPrefs.GetInt("bestScore").ToString();
		bestScoreUnderMillion.text = PlayerPrefs.GetInt("bestScoreFast").ToString();

		if(PlayerPrefs.GetInt("removeAds") == 1) {
			Camera.main.GetComponent<buttonControler>().usunReklamy.gameObject.SetActive(false);
		}

		allYTNames.text = getAllNamesDB();
	}

	string getAllNamesDB()
	{
		string temp = string.Empty;
		DataService ds = new DataService("db.db");
		var yt = ds.GetAllNames();

		string literka = string.Empty;
		foreach(var i in yt) {
			string token = i.Name[0].ToString(); //pobieramy
			// A header is written whenever the first character differs from the previous name's,
			// so names are grouped only in the order they arrive.
			if(literka != token) {
				temp += "\n" + token + "\n______\n";
				literka = token;
			}
			temp += i.Name + "\n";
		}



		return temp;
	}

}
