/*
 * Holds game progress and menu choices as public fields on one lazily created object, reached
 * through the static Instance property. It is a plain class rather than a MonoBehaviour, so it
 * belongs to no scene and its fields survive level loads until the app ends. Scripts read and
 * write the fields directly, with no validation or change events; for example PotatoCollision sets
 * test1 to true when an item drops on level 2, and PotatoCollision2.potato2 clears it again once
 * the picker is ready.
 */
using UnityEngine;

public class GameManager
{

	/// <summary>
	/// Backing store for Instance; null until the first read and never cleared afterwards, so
	/// values are reset only by assigning fields one by one.
	/// </summary>
	private static GameManager instance;
	/* BROOM MODULE */
	public bool broomcheck1 = false;
	public bool broomcheck2 = false;
	public bool broomcheck3 = false;
	public bool broomcheck4 = false;
	/* WOOD MODULE */                                                                 
	public int woodcounter1 = 0;                                                       
	/// <summary>
	/// Counters start at 0, and nothing here bounds them, so any range checks belong to the scripts
	/// that change them.
	/// </summary>
	public int woodcounter2 = 0;                                                       
	public int woodcounter3 = 0;                                                       
	public int woodcounter4 = 0;                                                       
	public int woodcounter5 = 0;                                                       
	/* FRIDGE MODULE */                                                               
	public int frigdecounter = 0;                                                      
	public int frigdecheck = 0;	
	/* WELD MODULE */
	public int weldcounter1=0;
	public int weldcounter2=0;
	public bool pipe1=false;
	public bool openfridge1=false;
	public bool openfridge2=false;

	public int factory=0;

	/* Cleaning Module */
	public bool brush1=false;
	public bool brush2=false;
	public int tyre1=0;
	public int tyre2=0;
	public int tyre3=0;
	public int tyre4=0;
	public int tyre5=0;

	/* Mechanical Module */
	public bool engine1=false;
	public bool engine2=false;
	public bool engine3=false;
	public bool engine4=false;

	public bool nutt1=false;
	public bool nutt2=false;
	public bool nutt3=false;
	public bool nutt4=false;
	public bool nutt5=false;
	public bool nutt6=false;

	public bool oil1=false;
	public bool oil2=false;

	public bool towel1=false;
	public bool towel2=false;
	public bool towel3=false;
	public bool towel4=false;
	public bool towel5=false;

	public bool fit1=false;
	public bool fit2=false;
	public bool fit3=false;
	public bool fit4=false;
	public bool fit5=false;
	public bool fit6=false;

	/* Truck 1 */
	public bool test1=false;
	public bool test2=false;
	public bool test3=false;
	public bool test4=false;
	public bool test5=false;
	public bool test6=false;

	/* Truck 23 */
	public bool test7=false;
	public bool test8=false;
	public bool test9=false;
	public bool test10=false;
	public bool test11=false;
	public bool test12=false;
	public bool test13=false;
	public bool test14=false;

	/* Truck 45 */
	public bool test15=false;
	public bool test16=false;
	public bool test17=false;
	public bool test18=false;
	public bool test19=false;
	public bool test20=false;
	public bool test21=false;
	public bool test22=false;
	public bool test23=false;

	/* Truck 67 */

	public bool count1=false;
	public bool count2=false;
	public bool count3=false;
	public bool count4=false;
	public bool count5=false;

	public bool weld1=false;
	public bool weld2=false;
	public bool weld3=false;
	public bool weld4=false;
	public bool weld5=false;
	public bool weld6=false;

	/* Truck 89 */

	public bool drill1=false;
	public bool drill2=false;
	public bool drill3=false;
	public bool drill4=false;
	public bool drill5=false;
	public bool drill6=false;
	public bool drill7=false;
	public bool drill8=false;

	public bool hammer1=false;
	public bool hammer2=false;
	public bool hammer3=false;
	public bool hammer4=false;

	public bool screw1=false;
	public bool screw2=false;
	public bool screw3=false;
	public bool screw4=false;
	public bool screw5=false;
	public bool screw6=false;

	/* Truck 1011 */

	public bool screwdriver1=false;
	public bool screwdriver2=false;
	public bool screwdriver3=false;
	public bool screwdriver4=false;

	/* Dialog Management Variables */
	public int target = 0;
	public int selectedcharacter = 0;
	/// <summary>
	/// Both first-time flags start false and stay so until a script sets them; nothing here derives
	/// them from saved data.
	/// </summary>
	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = false;
	public bool b_ratingDialogShown = false;
	/// <summary>
	/// Starts as an empty string rather than null, so string methods on it do not throw before a
	/// dialog name is stored.
	/// </summary>
	public string s_DialogObjectName = string.Empty;
	/// <summary>
	/// Both positions start at Vector3.zero, which cannot be told apart from a real stored position
	/// at the origin.
	/// </summary>
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	/* Module 1 Cleaning */
	public bool b_OneDirtDone = false;
	public bool b_TwoDirtDone = false;
	public bool b_ThreeDirtDone = false;
	public bool b_FourDirtDone = false;
	public bool b_FiveDirtDone = false;
	public bool b_SixDirtDone = false;
	public bool b_DirstCompleted = false;

	/* Module 2 Cleaning */
	public bool b_SecondTyreDone = false;
	public bool b_ThirdTyreDone = false;
	public bool b_FirstTyreDone = false;
	public bool b_AllTyreDone = false;

	/* Module 3 Cleaning */
	public bool b_SoapFirstPos = false;
	public bool b_SoapCompleted = false;
	public bool b_SoapUpdateStopper = false;

	/* Module 3 Canvas TotalCleaning */
	public bool b_WaterShowerDone = false;
	public bool b_WaterShowerFirst = false;
	public bool b_WaterCompleted = false;
	public bool b_TowelDone = false;
	public bool b_TowelCompleted = false;
	public bool b_ShinerDone = false;
	public bool b_ShinerCompleted = false;

	/* Module 4 Mechanic */
	public bool b_CrackFirstDone = false;
	public bool b_CrackSecondDone = false;
	public bool b_AllCrackDone = false;

	/* Module 4 & Module 5 Mechanic */
	public bool b_ExitDialogEnable = false;
	public bool b_BtnEnabled = false;

	/* Module 8 & 9 Mechanical */
	public bool isBlackWire = false;
	public bool isBlackWire1 = false;
	public bool isBlackWire2 = false;
	public bool isBlackWire3 = false;
	public bool isBlackWireDone = false;
	public bool isBlackWireDone1 = false;
	public bool isBlackWireDone2 = false;
	public bool isBlackWireDone3 = false;

	/* Saving Sticker position */
	public int i_SelectedSticker = 0;
	public int i_SelectedAddon = 0;
	public int i_SelectedLight = 0;
	public int i_SelectedSmiley = 0;
	public int i_SelectedBg = 0;
	/// <summary>
	/// Placement coordinates start at 0 and hold whatever values scripts store; whether they are
	/// local or world space is up to the writers.
	/// </summary>
	public float f_StickerX = 0f;
	public float f_StickerY = 0f;
	public float f_SmileyX = 0f;
	public float f_SmileyY = 0f;
	public float f_AddonX = 0f;
	public float f_AddonY = 0f;
	/// <summary>
	/// Truck number, truck color, color and tyre selections start at 1, 3, 1 and 1, unlike the
	/// selection indices above, which start at 0.
	/// </summary>
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedColor = 1;
	public int i_SelectedTyre = 1;
	public float f_SoapDummyValue = 0f;
	public float f_ShowerDummyValue = 0f;
	public bool isCarrotEnabled = false;
	/// <summary>
	/// A scene object held by this scene-independent class; once a level load destroys that object,
	/// Unity's == reports it as null, so readers should check before use.
	/// </summary>
	public GameObject HandObject;


	/// <summary>
	/// Private so the only way to get the object is the Instance property.
	/// </summary>
	private GameManager ()
	{

	}

	/// <summary>
	/// Creates the object on first access and returns that same one afterwards, so no scene setup
	/// is needed before reading it.
	/// </summary>
	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
