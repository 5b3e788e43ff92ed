using UnityEngine;

public class TimeHandler : MonoBehaviour {
/// <summary>
/// Defaults to 50; values set in the Inspector replace it.
/// </summary>
public float f_Seconds=50f;
public float f_Munites;
public float f_Miliseconds;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
