using UnityEngine;

public class Rotation : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Starts with a 5 degree tilt before the long one-shot spin.
		gameObject.transform.Rotate(new Vector3(0,0,5));
		
		// -15000 degrees at speed 20 runs for several minutes and does not loop.
		iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
