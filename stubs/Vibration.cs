// Stands in for the Vibration plugin: a phone's vibrator is a device, so this only logs what would vibrate.
using UnityEngine;

public static class Vibration
{
	public static void Vibrate(long milliseconds)
	{
		Debug.Log("Vibration: " + milliseconds + " ms");
	}

	public static void Vibrate(long[] pattern, int repeat)
	{
		Debug.Log("Vibration: pattern " + string.Join(" ", pattern) + " ms, repeat " + repeat);
	}
}
