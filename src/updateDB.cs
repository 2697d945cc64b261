/*
 * Downloads a text file with a version digit and a list of values. If that version is newer than
 * the Version of local record 1, it writes each value into the database rows in order. Whatever
 * the result, the coroutine then loads the "menu" scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class updateDB : MonoBehaviour {
	public GameObject update;

	List <string> values = new List<string>();

	public void checkUpdate(){
		StartCoroutine(Check());

	}

	IEnumerator Check(){
	
		int version = 0;
		string value = string.Empty;


		WWW w = new WWW ("http://ytdb.example/ytDB/");
		yield return w;
		if (w.error != null) {
			Debug.Log ("connection error");
		} else { 
			// Only the first character is read as the version, so it must be a single digit.
			version = (int)char.GetNumericValue (w.text [0]);
			if (checkLastID (version)) {
				update.SetActive (true);
				// Starts at index 2, skipping the version and the character after it. Values are
				// split on ';', and the value before the first '.' is the last one taken.
				for (int a = 2; a < w.text.Length; a++) {
						if (w.text [a] == '.') {
							values.Add (value);
						value = string.Empty;
						break;
						} else if (w.text [a] == ';') {
							values.Add (value);
						value = string.Empty;
						continue;
						} else {
						value = value + w.text [a].ToString ();

						}
					
				}


				updateRecords (version);
	
			} else {
				Debug.Log ("Database is up to date");
			}
		}
		SceneManager.LoadScene ("menu");
	}

	private bool checkLastID(int version){
	 DataService dataService = new DataService("db.db");
		// Only the first returned record is compared; with no record, no update happens.
		IEnumerable<Youtubers> spr = dataService.GetRecord(1);
		foreach (var r in spr)
		{
			if (r.Version < version) {
				return true;
			}

			return false;
		}


		return false;
	}

	private void updateRecords(int version){
		DataService d = new DataService ("db.db");

		int records = d.countRecords ();

		// Writes values only when their count matches the number of rows, putting values[a] into
		// row a+1.
		if (records == values.Count) {
			for (int a = 0; a < records; a++) {
				d.updateRecord (a+1, values[a], version);
				
			}
			
		} else {
				Debug.Log ("wrong numer of rows");
		}
	}
}
