using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the references of one creator's block and handles its like button.
/// </summary>
public class blockControler : MonoBehaviour
{
	public Text subText;
	public Text subName;
	public Text spec;
	public Image background;
	public GameObject underBlock;
	public GameObject subBlock;
	public int indexNumber;

	/// <summary>
	/// Likes the creator, or unlikes one already liked. The date is year first, so that its text
	/// order is its time order.
	/// </summary>
	public void like()
	{
		DataService ds = new DataService("db.db");
		ds.addLike(indexNumber, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
	}
}
