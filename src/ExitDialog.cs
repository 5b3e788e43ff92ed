/*
 * Shows and hides the exit confirmation panel by sliding it with iTween. Escape slides it to the
 * origin, sets GameManager's b_ExitDialogEnable flag and disables playbtn and ratebtn, so the menu
 * behind can't be tapped. BtnNo and BtnRate slide it back to x = 10, clear the flag and re-enable
 * both buttons, and BtnYes quits the application.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
		// GetKey stays true on every frame the key is held, so the move and the button disabling
		// are issued again each of those frames.
		if (Input.GetKey(KeyCode.Escape))
		{
			iTween.MoveTo(gameObject,iTween.Hash ("position", new Vector3(0,0,0),"easeType", iTween.EaseType.easeOutQuad,"time", 0.3f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
			GameManager.Instance.b_ExitDialogEnable = true;
			GameObject.Find ("playbtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("ratebtn").GetComponent<tk2dButton>().enabled = false;
		}
	}

	void BtnYes()
	{
		Application.Quit();
	}

	void BtnNo()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(gameObject,iTween.Hash ("position", new Vector3(10,0,0),"easeType", iTween.EaseType.easeOutQuad,"time", 0.3f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		GameObject.Find ("playbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("ratebtn").GetComponent<tk2dButton>().enabled = true;
	}
	void BtnRate()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(gameObject,iTween.Hash ("position", new Vector3(10,0,0),"easeType", iTween.EaseType.easeOutQuad,"time", 0.3f,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		GameObject.Find ("playbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("ratebtn").GetComponent<tk2dButton>().enabled = true;
		// The flag is already cleared, so the store link opens.
		TsAdsManager.RateUs ();
	}
}
