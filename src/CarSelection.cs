using UnityEngine;

public class CarSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {

		GameManager.Instance.selectedcar_no = 0;
	}
	/// <summary>
	/// Stores the chosen car for the next scene, showing an interstitial ad before scene 2 loads.
	/// </summary>
	void tap_car(int num)
	{
		TsAdsManager.ShowAdmobInterstitial ();
		GameManager.Instance.selectedcar_no = num;
		
		Application.LoadLevel (2);
	}
	// Update is called once per frame
	void Update () {

	}
}
