using UnityEngine;

/// <summary>
/// The creators' pictures, index id-1.
/// </summary>
public class arrays : MonoBehaviour
{
	public Sprite[] backgroundImages;
}
