/*
 * Only holds the usunReklamy object, which Scenes.Menu wires in.
 */
using UnityEngine;

public class buttonControler : MonoBehaviour
{
	public GameObject usunReklamy;
}
