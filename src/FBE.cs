using UnityEngine;

public class FBE : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// The elastic ping-pong keeps the button pulsing between its own scale and 0.94 by 1.11.
		iTween.ScaleTo(gameObject,iTween.Hash ("x",0.94f,"y",1.11f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
