using UnityEngine;

public class LoopRotate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Rotating by zero changes nothing; the tween does all the turning.
		gameObject.transform.Rotate(new Vector3(0,0,0));
		
		// Spins toward -1080 degrees (three turns) at constant speed and repeats.
		iTween.RotateTo(gameObject,iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",45f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
