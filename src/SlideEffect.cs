/*
 * Runs a delayed iTween rotation through the slideEffect coroutine and tracks completion in the
 * static isSlideEffectDone flag, which all instances share.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	
	public static bool isSlideEffectDone=true;
	float angle;
	float time;
	float speed;
	string axis; 	
	public SlideEffect(float angle,float time,float speed,string axis) {
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	
	// Use this for initialization
	void Start () {
	}
	IEnumerator slideEffect(float angle,float time,float speed,string axis) {
		// The flag is cleared before the 0.5 s wait, and rotateDone sets it back when the rotation
		// completes.
		isSlideEffectDone=false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(time);
		// Removes this component once the rotation time has passed.
		Destroy(gameObject.GetComponent<SlideEffect>());
		
	}
	public static void rotateDone(){
		
		isSlideEffectDone=true;
	}
	
	~SlideEffect()
	{
		angle=0;
		speed=0;
		time=0;
		axis=null;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
