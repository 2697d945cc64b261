using UnityEngine;

/// <summary>
/// The component of the persistent "adMob" object, kept across scene loads.
/// </summary>
public class BannerWrapper : MonoBehaviour
{
}
