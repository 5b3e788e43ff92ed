/*
 * Starts two looping ping-pong iTween scale animations with elastic easing on this object when it
 * starts; Update does nothing.
 */
using UnityEngine;

public class TCSBE : MonoBehaviour {

    void Start () {
        iTween.ScaleFrom(gameObject, iTween.Hash("x", 1f, "y", 0.8f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0.8f, "y", 1.1f, "time", 3f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
    }
	
	void Update () {
	
	}
}
