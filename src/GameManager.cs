/*
 * Holds game-wide progress and selections in one lazily created shared instance that is not a
 * MonoBehaviour, so its values last for the app session across scene loads. Scripts read and write
 * the public fields directly through Instance, and the private constructor blocks other copies.
 */
using UnityEngine;
public class GameManager
{
    private static GameManager instance;
	
    public bool b_FirstTimeGame;
    public bool b_IsFirstTime;

    public bool b_ratingDialogShown;

    public int i_TruckNo = 1;
    public int i_TruckColorNo = 3;
    public int i_SelectedCar = 1;
    public int i_SelectedColor = 1;
    public int i_SelectedTyre = 1;
	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;
	public bool b_DirstCompleted;

	public bool b_SecondTyreDone;

	public bool b_ThirdTyreDone;

	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;

	public bool b_SoapFirstPos;
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;

	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;

	public bool b_TowelDone;

	public bool b_TowelCompleted;

	public bool b_ShinerDone;
	public bool b_ShinerCompleted;

	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;

	/// <summary>
	/// While this is true, TsAdsManager.RateUs and LoadMoreFun open no store page.
	/// </summary>
	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;

	/// <summary>
	/// A value of -1 means nothing has been chosen yet for sticker, addon, light, smiley or
	/// background.
	/// </summary>
	public int i_SelectedSticker=-1;
	public int i_SelectedAddon=-1;
	public int i_SelectedLight=-1;
	public int i_SelectedSmiley=-1;
	public int i_SelectedBg=-1;
	
	public float f_StickerX=0f;
	public float f_StickerY=0f;
	public float f_SmileyX=0f;
	public float f_SmileyY=0f;
	public float f_AddonX=0f;
	public float f_AddonY=0f;
	public string s_DialogObjectName=string.Empty;
	public float f_SoapDummyValue=0.0f;
	public float f_ShowerDummyValue=0.0f;
	public int selectedcar_no = 2;

	public bool isCarrotEnabled = false;
	
	public GameObject HandObject;
    #region private members
    private GameManager ()
    {
    }
    #endregion
    #region public static properties
    public static GameManager Instance {
        get {
            // The first access creates the instance, and later accesses return that same object.
            if (instance == null)
                instance = new GameManager ();
            return instance;

        }
    }
    #endregion
}
