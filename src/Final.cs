/*
 * Runs the closing scene. Start resets Shadows' local position and, after 1.5 seconds, onBtn
 * parents damagecar under Shadows and enables btn. tap_RunCar drives the camera and Shadows to the
 * right while wheels part9a and part10a spin, and stop_RunningCar pauses all of them. When Shadows
 * arrives, afterEntered shows a Chartboost ad, removes btn, stops the wheels and slides the home,
 * rate and retry buttons in. When retry's slide completes, onFinaButton adds their effects and
 * enables them. Home and retry destroy Shadows, then load scene 0 or 1.
 */
using UnityEngine;

public class Final : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				GameObject.Find ("Shadows").transform.localPosition = new Vector3 (0, 0, 0);
				Invoke ("onBtn", 1.5f);
		}

		void onBtn ()
		{
				// Parenting damagecar under Shadows makes it travel with Shadows during the drive.
				GameObject.Find ("damagecar").transform.parent = GameObject.Find ("Shadows").transform;
								GameObject.Find ("btn").AddComponent<ScaleBtnEffect> ();
				GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = true;
		}

		void afterEntered ()
		{
				TsAdsManager.ShowChartboost ();
				GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = false;
				Destroy (GameObject.Find ("btn"));
						for (int i = 9; i <= 10; i++) {
						iTween.Stop (GameObject.Find ("part" + i + "a"));
						}
						iTween.Stop (GameObject.Find ("Shadows"));
						iTween.MoveTo (GameObject.Find ("homebtn"), iTween.Hash ("x", 15.45481f, "y", 1.23f, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuart));
						iTween.MoveTo (GameObject.Find ("ratebtn"), iTween.Hash ("x", 16.12355f, "y", 0.12f, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuart));
						// All three slides share the same time and delay, so only retrybtn's
						// completion is needed to enable the whole set.
						iTween.MoveTo (GameObject.Find ("retrybtn"), iTween.Hash ("x", 16.78f, "y", 1.23f, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutQuart, "oncomplete", "onFinaButton", "oncompletetarget", this.gameObject));

		}

		void tap_RunCar ()
		{
				// Resuming first lets a drive paused by stop_RunningCar carry on.
				iTween.Resume (GameObject.Find ("Shadows"));
				iTween.Resume (GameObject.Find ("tk2dCamera"));
				iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 19.09f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear));
				// Shadows takes 4 seconds and the camera 5, so Shadows arrives first, and its
				// oncomplete triggers afterEntered.
				iTween.MoveTo (GameObject.Find ("Shadows"), iTween.Hash ("x", 19f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "afterEntered", "oncompletetarget", this.gameObject));
				for (int i = 9; i <= 10; i++) {
						// -1080 degrees over 3 seconds is three full turns per loop, repeated
						// until afterEntered stops it.
						iTween.RotateTo (GameObject.Find ("part" + i + "a"), iTween.Hash ("z", -1080f, "time", 3f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
						iTween.Resume (GameObject.Find ("part" + i + "a"));
				}
		}

		void stop_RunningCar ()
		{
				iTween.Pause (GameObject.Find ("Shadows"));
				iTween.Pause (GameObject.Find ("tk2dCamera"));
				for (int i = 9; i <= 10; i++) {
						iTween.Pause (GameObject.Find ("part" + i + "a"));
				}
		}

		void onFinaButton ()
		{
				GameObject.Find ("homebtn").AddComponent<FBE> ();
				GameObject.Find ("ratebtn").AddComponent<ButtonEffect> ();
				GameObject.Find ("retrybtn").AddComponent<FBE> ();
				GameObject.Find ("homebtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("ratebtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("retrybtn").GetComponent<tk2dButton> ().enabled = true;
		}

		void tap_OnHome ()
		{
				Debug.Log ("tap_OnHome");
				Destroy (GameObject.Find ("Shadows"));
				Application.LoadLevel (0);

		}

		void tap_OnRate ()
		{
				Debug.Log ("tap_OnRate");
				TsAdsManager.RateUs ();
		}

		void tap_OnRetry ()
		{
				Debug.Log ("tap_OnRetry");
				Destroy (GameObject.Find ("Shadows"));
				Application.LoadLevel (1);
		}

		// Update is called once per frame
		void Update ()
		{
		}
}
