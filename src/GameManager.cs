/*
 * Holds game-wide state in one lazily created object that scripts reach through
 * GameManager.Instance and read or write directly. It is a plain class, not a MonoBehaviour, so it
 * is tied to no scene object. The drag scripts raise cn and umt as pieces snap into place, and
 * TsAdsManager checks b_ExitDialogEnable before opening store links.
 */
using UnityEngine;

public class GameManager
{
	public int my;
	public bool pp1;
	public bool pp2;
	public bool pp3;
	/// <summary>
	/// Raised by one each time a distance_formula piece snaps home; values 1 through 14 pick which
	/// scene2 step runs next.
	/// </summary>
	public int cn;
	public bool knd;
	public bool knd1;
	public bool oml1;
	public bool oml2;
	/// <summary>
	/// Same role as cn, but counted by k1 pieces, so the two sets of steps advance separately.
	/// </summary>
	public int umt;
	public bool tt1;
	public bool tt2;
	private static GameManager instance;//Instance

	//Game Variable
	public bool b_FirstTimeGame;// Has Player Started Game

	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;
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
	/// While true, RateUs and LoadMoreFun in TsAdsManager open no URL.
	/// </summary>
	public bool b_ExitDialogEnable;
	public bool b_BtnEnabled;

	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;

	public float f_StickerX;
	public float f_StickerY;

	public float f_SmileyX;
	public float f_SmileyY;

	public float f_AddonX;
	public float f_AddonY;

	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;
	public int k = 1;

	public string s_DialogObjectName = string.Empty;

	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;

	public bool isCarrotEnabled;

	public GameObject HandObject = null;

	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	#region Designing Part

	/// <summary>
	/// Private, so Instance is the only way to get the object.
	/// </summary>
	private GameManager()
	{
	}

	//Method is used to create instance of GameManager class

	public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager();
			}

			return instance;
		}
	}
	#endregion
}
