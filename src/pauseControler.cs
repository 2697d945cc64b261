/*
 * Drives three confirmation alerts: the first press of a button shows its warning, and a second
 * press while that warning is visible confirms the action.
 */
using UnityEngine;
using UnityEngine.UI;



public class pauseControler : MonoBehaviour
{
	public GameObject b1Alert;
	public GameObject b2Alert;
	public GameObject b3Alert;

	public Text b1Text;
	public Text b2Text;
	public Text b3Text;

	public void enableAlert(int id)
	{
		disableAlert();
		string alertText = "Na pewno chcesz wyjść? Utracisz obecny wynik";
		if(id == 1) {
			b1Text.text = alertText;
			b1Alert.SetActive(true);
		} if(id == 2) {
			b2Text.text = alertText;
			b2Alert.SetActive(true);
		} if(id == 3) {
			b3Text.text = alertText;
			b3Alert.SetActive(true);
		}
	}

	/// <summary>
	/// Returns true only when that alert is already showing; otherwise it shows the alert and
	/// returns false. Ids outside 1 to 3 just reset all alerts.
	/// </summary>
	public bool returnIsEnable(int id)
	{
		if(id == 1 && b1Alert.activeSelf) {
			return true;
		} if(id == 2 && b2Alert.activeSelf) {
			return true;
		} if(id == 3 && b3Alert.activeSelf) {
			return true;
		}
		enableAlert(id);
		return false;
	}

	public void disableAlert()
	{
		b1Alert.SetActive(false);
		b2Alert.SetActive(false);
		b3Alert.SetActive(false);
		b1Text.text = "Powrót menu";
		b2Text.text = "Statystyki";
		b3Text.text = "Ulubieni YouTuberzy";
	}
}
