/*
 * Holds scene references to a point object, its text and a second line.
 */
using UnityEngine;
using UnityEngine.UI;

public class pointBlockControler : MonoBehaviour
{
	public GameObject point;
	public Text pointText;
	public GameObject secondLine;
}
