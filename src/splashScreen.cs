/*
 * Creates a persistent ad object and the database, then asks updateDB to check for updates.
 */
using UnityEngine;

public class splashScreen : MonoBehaviour
{
	void Start()
	{
		GameObject ad = new GameObject("adMob");
		ad.AddComponent<BannerWrapper>();
		UnityEngine.Object.DontDestroyOnLoad(ad);

		DataService ds = new DataService("db.db");
		ds.CreateDB();
		Camera.main.GetComponent<updateDB>().checkUpdate();
	}
}
