using UnityEngine;

/// <summary>
/// Counts the time played; the seconds roll into minutes.
/// </summary>
public class Timer : MonoBehaviour {
	public int Min;
	public float Sec;
	
	void Update () {
		Sec += Time.deltaTime;
		if (Sec >= 60) {
			Sec -= 60;
			Min++;
		}
	}
}
