/*
 * Runs one slot machine screen: screen touches are raycast onto named button objects and turned
 * into bet, start, auto-play, double-up and menu actions. A string state machine in PlayFlow_A,
 * advanced once per frame by ProcRun, carries each round from staking through the light and roll
 * animations to either the big/small double-up loop or the credit count-up. Awake seeds the shared
 * static MaLiData, restores credit from PlayerPrefs and scales the bet cap and jackpots by credit
 * tier, and Start resets the display and registers this component in MaLiData. Pauses use
 * DelayTime_Zero/DelayTime_Chk pairs, and blinking and jackpot rolls use counters that grow by 100
 * per second.
 */
using UnityEngine;

[System.Serializable]
public class PlayMaLiGame : MonoBehaviour
{
	/// <summary>
	/// ProcRun matches this exact string, so any value passed to SetPlayFlow_A needs a case there
	/// or the flow stops advancing.
	/// </summary>
	public string PlayFlow_A = "PA_Init";

	/// <summary>
	/// While true, PA_Play calls GoPlay on every frame it is reached, and a finished payout goes
	/// through AutoPlayDelay instead of waiting for a Start press.
	/// </summary>
	public bool	IsAutoPlay = false;

	public GameObject PayTableUI;

	/// <summary>
	/// BTN_Bet, BTN_Bet_Sw, MyBet and TM_Bet share index 0..7, and slot i is matched by the object
	/// name "BTN_Bet" + (i+1). BTN_Bet_Texture keeps the released look at i and the pressed look at
	/// i+8, so it needs 16 entries.
	/// </summary>
	public GameObject[] BTN_Bet;
	/// <summary>
	/// Set on press and cleared on release or when the pointer leaves the button; an action on
	/// release needs this flag still set.
	/// </summary>
	public bool[] BTN_Bet_Sw = new bool[8];
	public Texture2D[] BTN_Bet_Texture;


	public GameObject 	BTN_BetAll;
	public bool 		BTN_BetAll_Sw = false;
	public Texture2D[] 	BTN_BetAll_Texture;


	public GameObject 	BTN_Start;
	public bool 		BTN_Start_Sw = false;
	public Texture2D[] 	BTN_Start_Texture;
	/// <summary>
	/// Selects the texture block of the start button as BTN_Start_Texture[k + StartBTN_Mode*4], so
	/// mode 1 uses entries 4 and 5; it becomes 1 when a win is pending and 0 again once it is paid
	/// or lost.
	/// </summary>
	private int 		StartBTN_Mode = 0; //0 正常 or 1 收分
	
	public GameObject 	BTN_PayRate;
	public bool 		BTN_PayRate_Sw = false;
	public Texture2D[] 	BTN_PayRate_Texture;


	public GameObject 	BTN_BuyPoint;
	public bool 		BTN_BuyPoint_Sw = false;
	public Texture2D[] 	BTN_BuyPoint_Texture;
	
	public GameObject 	BTN_Exit;
	public bool 		BTN_Exit_Sw = false;
	public Texture2D[] 	BTN_Exit_Texture;

	public GameObject 	BTN_AutPlay;
	public bool 		BTN_AutPlay_Sw = false;
	public Texture2D[] 	BTN_AutPlay_Texture;



	public GameObject 	Light_Big;
	public GameObject 	Light_Small;
	public GameObject 	BTN_Big;
	public GameObject 	BTN_Small;
	/// <summary>
	/// Index 2 of the big set and index 0 of the small set are the idle pair; Compare_BTN_Show
	/// swaps them to 0 and 2 for the blink.
	/// </summary>
	public Texture2D[] 	BTN_Big_Texture;
	public Texture2D[] 	BTN_Small_Texture;




	/// <summary>
	/// Name of the collider last hit by the pointer ray; the ChkButton methods compare it against
	/// button object names.
	/// </summary>
	private string 	hitGameObjectName ="" ;
	/// <summary>
	/// Stake per slot in credit units, a multiple of CO_OneBet when set by the buttons. MyBet_Bk is
	/// copied from it after each bet change and copied back by Back_MyBet before each play.
	/// </summary>
	private int[] 	MyBet    = new int[8];
	private int[] 	MyBet_Bk = new int[8];
	/// <summary>
	/// Static, so it is shared by every instance; Start sets it to 0 and Get_TotalBet rebuilds it
	/// from MyBet, and the blink and auto-play checks read it.
	/// </summary>
	[System.NonSerializedAttribute]
	public static int 		TotalBet  = 0;

	//插入贏分點數值文字
	public TextMesh[] 	TM_Bet;
	public TextMesh 	TM_MaNum;
	public TextMesh 	TM_Credit;
	public TextMesh 	TM_WinScore;
	public TextMesh 	TM_JP;
	public TextMesh 	TM_JP_777;
	public TextMesh 	TM_JP_Start;
	public TextMesh 	TM_BarNote;
	public GameObject 	TM_BarNote_sw;
	public TextMesh 	TM_OneBet;
	public AudioSource 	Sound_Bet;
	public GameObject 	LoadingBox;

	//訊息視窗
	private GameObject  Tip; 
	private Ani_MaLiMessageUI Js_Tip;


	//插入要讀取的計分台GUI物件
	private Ani_MaLiOpen 		Js_AniOpen;


	//自動或連拉旗標
	private bool   BTN_AutPlay_F;
	private bool   BTN_BetAll_F;
	/// <summary>
	/// Blink timer for ShowBTN_Flash, growing by 100 per second.
	/// </summary>
	private float  BTN_Count;
	/// <summary>
	/// Credit still to be moved into MyMaLiMa.Credit by DoAddWinScore.
	/// </summary>
	private int    Need_AddWinScore;
	/// <summary>
	/// Counts DoAddWinScore calls in the current payout and picks its transfer speed; it is reset
	/// to 0 when a payout finishes.
	/// </summary>
	private int	   WinToPointCount1 = 0;
	/// <summary>
	/// Phase of the big/small blink; Compare_BTN_Open and the Big/Small presses also set it.
	/// </summary>
	private bool   Btn_Compare_sw = false;
	/// <summary>
	/// One counter shared by Compare_BTN_Show, Compare_Light_Show and Compare_Light_Show2, so a
	/// phase can begin with what the previous phase left in it.
	/// </summary>
	private float  Compare_cnt;


	//延遲時間計時
	private float  NowTimer     = 0;	
	

	/// <summary>
	/// Each jackpot display has its own step timer and a scratch value for the gap between shown
	/// value and target.
	/// </summary>
	private float  JPStaScore_cnt = 0;
	private int    JPstarScore_bak1 ;

	private float  JP777Score_cnt = 0;
	private int    JP777Score_bak1 ;

	private float  JPScore_cnt = 0;
	private int    JPScore_bak1 ;

	/// <summary>
	/// Defaults are written before Get_MaLiSolo_SData loads the solo settings, and the credit tier
	/// below multiplies the loaded jackpot values, so the load has to come first.
	/// </summary>
	public virtual void Awake() 
	{

		//初始值
		MaLiData.MaLiMbr.SCoin  			= 0;
		MaLiData.MaLiMbr.BuyCoin 			= 999;

		MaLiData.MyMaLiMa.CM_No  			= 88;
		MaLiData.MyMaLiMa.CM_Type  			= 2;
		MaLiData.MyMaLiMa.CM_NikeName 		= "Play01";
		MaLiData.MyMaLiMa.CM_Light_A  		= 0;
		MaLiData.MyMaLiMa.CM_Light_B  		= 0;
		MaLiData.MyMaLiMa.CM_JPA 			= 1000;
		MaLiData.MyMaLiMa.CM_JPB			= 2000;
		MaLiData.MyMaLiMa.Hold_Time			= 0;
		MaLiData.MyMaLiMa.M_Sn 				= 1;
		MaLiData.MyMaLiMa.Credit 			= 5000;

		MaLiData.Get_MaLiSolo_SData();

		//从user取出遊戲分數
		if (PlayerPrefs.HasKey("MyMaLiMa_Credit") == true )
		{
			MaLiData.MyMaLiMa.Credit = PlayerPrefs.GetInt("MyMaLiMa_Credit");
			if (MaLiData.MyMaLiMa.Credit <720)
			{
				MaLiData.MyMaLiMa.Credit = 5000;
				PlayerPrefs.SetInt("MyMaLiMa_Credit" , MaLiData.MyMaLiMa.Credit);
				PlayerPrefs.Save();
			}
		}
		else
		{
			PlayerPrefs.SetInt("MyMaLiMa_Credit" , MaLiData.MyMaLiMa.Credit);
			PlayerPrefs.Save();
		}


		// The tiers are tested in ascending order so the last one that passes decides. Credit
		// 2,000,000 passes >50000 (1600), >500000 (3200, x3) and >1000000 (4800, x5) but not
		// >3000000, ending with CO_BetMax 4800 and Multiple 5. At 50000 or less the loaded
		// CO_BetMax and a multiple of 1 remain.
		int Multiple=1;

		if (MaLiData.MyMaLiMa.Credit > 50000)
			MaLiData.MaLiSData.CO_BetMax =1600;

		if (MaLiData.MyMaLiMa.Credit > 500000)
		{		
			MaLiData.MaLiSData.CO_BetMax =3200;
			Multiple=3;
		}

		if (MaLiData.MyMaLiMa.Credit > 1000000)
		{		
			MaLiData.MaLiSData.CO_BetMax =4800;
			Multiple=5;
		}

		if (MaLiData.MyMaLiMa.Credit > 3000000)
		{		
			MaLiData.MaLiSData.CO_BetMax =7920;
			Multiple=10;
		}

		MaLiData.MaLiSData.All_Jackpot    = MaLiData.MaLiSData.All_Jackpot    *Multiple;
		MaLiData.MaLiSData.All_Jp777      = MaLiData.MaLiSData.All_Jp777      *Multiple;
		MaLiData.MaLiSData.All_JpStar     = MaLiData.MaLiSData.All_JpStar     *Multiple;
		// Shown values and targets start out equal, so the jackpot roll methods stay idle until a
		// game result moves a target.
		MaLiData.GameJP                   = MaLiData.MaLiSData.All_Jackpot;
		MaLiData.GameJP_777               = MaLiData.MaLiSData.All_Jp777;
		MaLiData.GameJP_Start             = MaLiData.MaLiSData.All_JpStar;


		//訓練燈
		if (PlayerPrefs.HasKey("TrainLight_Cnt") == true)
		{
			MaLiData.TrainLight_Cnt = PlayerPrefs.GetInt("TrainLight_Cnt");
			print("MaLiData.TrainLight_Cnt:"+ MaLiData.TrainLight_Cnt);
		}
		else
		{
			PlayerPrefs.SetInt("TrainLight_Cnt" , MaLiData.TrainLight_Cnt);
			PlayerPrefs.Save();
		}

		//關閉獎表
		PayTableUI.SetActive(false);

	}


	// Use this for initialization
	public virtual void Start() 
	{
		int i=0;


		//初始顯示值
		TM_WinScore.text="0";

		TM_JP.text       = MaLiData.MaLiSData.All_Jackpot.ToString();
		TM_JP_777.text   = MaLiData.MaLiSData.All_Jp777.ToString();
		TM_JP_Start.text = MaLiData.MaLiSData.All_JpStar.ToString();

		if (MaLiData.LanguageMode == 0)
			TM_BarNote.text  = "需全部圖案皆押分\n即可啟動拉霸";
		else
			TM_BarNote.text  = "All bets need\nto start the slot";

		// Shows the credit value of one bet unit.
		TM_OneBet.text = "1:" + MaLiData.MaLiSData.CO_OneBet;

		//全套投注0 值
		for (i=0;i<8;i++)
			TM_Bet[i].text="0";

		//投注總值 0
		TotalBet =0;

		//創立音效
		Sound_Bet = gameObject.AddComponent<AudioSource>();
		Sound_Bet.rolloffMode = AudioRolloffMode.Linear;



		// Ani_MaLiOpen has to be on this same GameObject; otherwise the cast gives null and the
		// next line throws.
		Js_AniOpen = gameObject.GetComponent("Ani_MaLiOpen") as Ani_MaLiOpen;
		Js_AniOpen.OpenFlow_PB ="PB_Init";
		PlayFlow_A = "PA_Init";
		IsAutoPlay = false;
		// R_OnceMore 0 means no free replay is pending; 1 and 2 are handled in CheckIsOnceMore.
		MaLiData.R_OnceMore = 0;


		StartBTN_Mode =0; 
		MaLiData.HoldMaNum =0;


		MaLiData.Light_Compare_sw=false;
		MaLiData.Start_Compare_sw=false;

		// With Light_Compare_sw false, the small light is lit and the big one is dark.
		Light_Big.SetActive(MaLiData.Light_Compare_sw);
		Light_Small.SetActive(!(MaLiData.Light_Compare_sw));
		BTN_Big.SetActive(false);
		BTN_Small.SetActive(false);




		// Publishes this component through MaLiData and fills the credit and machine number fields
		// through that handle.
		MaLiData.MaLiMa_Obj = this.gameObject;
		MaLiData.JS_MaLiMa = MaLiData.MaLiMa_Obj.GetComponent("PlayMaLiGame") as PlayMaLiGame;
		MaLiData.JS_MaLiMa.ReShowMaData();


	}




	//[全押]與[自動]按鈕閃爍和[Good Luck]閃爍
	public virtual void ShowBTN_Flash()
	{
		// A toggle happens once the counter passes 15, about every 0.15 s. Bet-all blinks between
		// textures 0 and 3 only while nothing is staked and it is not held; auto-play blinks
		// between 3 and 6 only while auto is on and it is not held.
		if (BTN_Count < 15)
			BTN_Count += 100*Time.deltaTime; 		
		else
		{
			BTN_Count=0;

			//第1項[按鈕]閃爍
			if (TotalBet ==0 && BTN_BetAll_Sw == false)
			{
				BTN_BetAll_F = !BTN_BetAll_F;
				if (BTN_BetAll_F == false)
					BTN_BetAll.GetComponent<Renderer>().material.mainTexture = BTN_BetAll_Texture[0];
				else
					BTN_BetAll.GetComponent<Renderer>().material.mainTexture = BTN_BetAll_Texture[3];
			}

			//第2項[按鈕]閃爍
			if (IsAutoPlay == true && BTN_AutPlay_Sw == false)
			{
				BTN_AutPlay_F = !BTN_AutPlay_F;
				if (BTN_AutPlay_F == false)
					BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[3];
				else
					BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[6];
			}	



		}		
	}	

	// Update is called once per frame
	public virtual void Update()
	{
		//計算滑鼠座標
		RaycastHit 	hit;
		// A ray that hits nothing leaves hitGameObjectName unchanged and calls no handler.
		Camera 		cam = null;



		//滑鼠對手機螢幕偵測
		if (Input.GetMouseButton(0))
		{
			cam = FindCamera();
			if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit,1000 ))
			{
				hitGameObjectName = hit.collider.gameObject.name;			
				ChkButton();
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			cam = FindCamera();
			if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit,1000 ))
			{
				hitGameObjectName = hit.collider.gameObject.name;			
				print("hitGameObjectName:"+ hitGameObjectName);			
				ChkButtonDown();
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			cam = FindCamera();
			if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit,1000 ))
			{			
				hitGameObjectName = hit.collider.gameObject.name;	
				ChkButtonUp();
			}
		}

		//主流程
		ProcRun();

		//JP跑動Score
		MaLi_JPScoreProc();

		//JP777跑動Score
		MaLi_JP777ScoreProc();

		//JPStar跑動Score
		MaLi_JPStarScoreProc();




		//關閉遊戲
		switch ( MaLiData.EXITMaLi_sw )
		{
			case 100 : //顯示廣告
				if ( AdmobInfo.IsAdInterstitial == "offShow")
				{
					AdmobInfo.IsAdInterstitial= "";
					MaLiData.EXITMaLi_sw =1;
				}
			break;

			case 1 : //檢查廣告
				if ( AdmobInfo.IsAdInterstitial == "Yes")
				{
					AdmobAd.Instance().ShowInterstitialAd();
					MaLiData.EXITMaLi_sw =100;
				}
				else
				{
					Tip= Instantiate(Resources.Load("MaLi/Prefabs/MaLi_MessageBoxUI")) as GameObject;
					Js_Tip = Tip.GetComponent("Ani_MaLiMessageUI") as Ani_MaLiMessageUI;

					if (MaLiData.LanguageMode == 0)
						Js_Tip.SetText("謝謝光臨！","","","關閉","CloseApp");
					else
						Js_Tip.SetText("Thank you for playing!!","","","Exit","CloseApp");
					MaLiData.EXITMaLi_sw =0;
				}
				break;

			case 99 : //退出
				MaLiData.EXITMaLi_sw =0;
				MaLiData.EXITMaLi_Act=0;
				MaLiData.MyMaLiMa.CM_No =0;

				print("EXITMaLi_sw:"+ MaLiData.EXITMaLi_sw);

				break;
		}

		//跑出遊戲按鈕閃爍效果
		ShowBTN_Flash();


		//顯示大獎喜訊
		if (MaLiData.PrixNews_List.Count >0 && MaLiData.PrixNews_List_sw ==0)
		{
			Object.Instantiate(Resources.Load("MaLi/Prefabs/MaLi_PrixNewsUI"));
			MaLiData.PrixNews_List_sw =1;
		}


		// Outside the exit sequence an "offShow" state is cleared and another interstitial load is
		// requested; during exit, case 100 above has already consumed it this frame.
		if ( AdmobInfo.IsAdInterstitial == "offShow")
		{
			AdmobInfo.IsAdInterstitial= "";
			AdmobAd.Instance().LoadInterstitialAd(true);
		}

}

	//主流程處理
	//////////////////////
	public virtual void ProcRun()
	{

		switch (  PlayFlow_A)
		{
			// Initialisation needs no work and moves straight to PA_Play.
			case "PA_Init": //初始化
				SetPlayFlow_A("PA_Play");
				break;
			// In manual play this state only waits for ChkButtonDown. In auto play GoPlay runs
			// each visit; false means credit was short, so auto is switched off. An empty stake
			// returns true and leaves auto on.
			case "PA_Play"://押分 or 自動
				if (IsAutoPlay == true )
				{
					if (GoPlay() == false)
					{
						IsAutoPlay =false;
						BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[0];
						Debug.Log ("自動OFF");
					}
				}

				break;


			// Scoring waits for both the light run (PB_RunLight_OK) and the roll to finish. GoPlay
			// marks the roll done at once unless all eight slots are staked.
			case "PA_RunLight"://拉霸燈跑動 or 自動
				//顯示遊戲點數
				if (Ani_Roll.RollStop_Ok ==true && MaLiData.Win_Score       > 0)
					TM_WinScore.text = MaLiData.Win_Score.ToString();


				//拉霸完成開始贏分判斷
				if ( Js_AniOpen.OpenFlow_PB =="PB_RunLight_OK" && Ani_Roll.RollStop_Ok ==true )
				{
					// The saved credit already includes the win, while the in-memory Credit is
					// raised later, step by step, by DoAddWinScore.
					MaLiData.AllWinScore = MaLiData.R_WinScore+MaLiData.Win_Score ;

					//寫入玩家遊戲分數
					PlayerPrefs.SetInt("MyMaLiMa_Credit" , MaLiData.MyMaLiMa.Credit + MaLiData.AllWinScore);
					PlayerPrefs.Save();

					TM_WinScore.text = MaLiData.AllWinScore.ToString();

					// When a win is pending the start button switches to collect mode. With no
					// jackpot flag set the double-up choice opens; with any jackpot flag set the
					// win goes straight to the count-up.
					if (MaLiData.AllWinScore >0)
					{
						StartBTN_Mode =1;
						//啟動按鈕浮現
						BTN_Start.GetComponent<Renderer>().material.mainTexture = BTN_Start_Texture[0+StartBTN_Mode*4];

						//全開 小bibi版 or 直接完成加分
						if (MaLiData.IsAllJP ==0 && MaLiData.IsAllJP777 ==0 && MaLiData.IsAllJPStar ==0)
						{
							BTN_Big.SetActive(true);
							BTN_Big.GetComponent<Renderer>().material.mainTexture = BTN_Big_Texture[2];	
							BTN_Small.SetActive(true);	
							BTN_Small.GetComponent<Renderer>().material.mainTexture = BTN_Small_Texture[0];	
							Compare_BTN_Open(true);
						
							SetPlayFlow_A("PA_Compare");
							DelayTime_Zero();

							Js_AniOpen.Play_Music();
						}
						else //加分
						{
							Need_AddWinScore =MaLiData.AllWinScore;
							Compare_BTN_Open(false);
							Js_AniOpen.Close_Music();
							SetPlayFlow_A("Add_WinScore");
						}
					}
					else
					{
						// No win: a pending free replay may still continue the round.
						Debug.Log("CheckIsOnceMore");
						CheckIsOnceMore();
					}
				}

				break;

			// Waits 1 s from the DelayTime_Zero in CheckIsOnceMore before replaying.
			case "GoOnceMore":
				if (DelayTime_Chk(1.0f) == true)
				{
					GoOnceMore();
				}

				break;
			// Both buttons blink. After 1.5 s auto play collects the win by itself; in manual play
			// ChkButtonDown handles Start (collect) or Big/Small (gamble).
			case "PA_Compare":
				Compare_BTN_Show();
				if (DelayTime_Chk(1.5f) == true)
				{
					if (IsAutoPlay == true )
					{
						Need_AddWinScore =MaLiData.AllWinScore;
						Compare_BTN_Open(false);
						Js_AniOpen.Close_Music();
						SetPlayFlow_A("Add_WinScore");

						if (Need_AddWinScore >0)
						{
							Sound_Bet.clip = Resources.Load("MaLi/Audio/add_coin", typeof(AudioClip)) as AudioClip;
							Sound_Bet.Play();
						}
					}
				}
				break;

			// Fast light phase: alternates the lights until Run_Compare1 counts down to 0.
			case "PA_Compare_1": //燈跑動動畫
				Compare_Light_Show();
				break;

			// While MyCompare_sw is still 0, it returns to the fast phase with 12 more toggles, so
			// the slow phase runs on only after MaLiData has set that flag.
			case "PA_Compare_2"://燈跑動慢慢動畫
				if ( MaLiData.MyCompare_sw == 0)
				{
					MaLiData.Run_Compare1=12;
					SetPlayFlow_A("PA_Compare_1");
				}
				Compare_Light_Show2();
				break;
			// After showing a won gamble for 1.5 s, both buttons come back for another double-up
			// round.
			case "PA_Compare_OK1": //燈顯示結果延遲
				if (DelayTime_Chk(1.5f) == true)
				{
					BTN_Big.SetActive(true);
					BTN_Big.GetComponent<Renderer>().material.mainTexture = BTN_Big_Texture[2];	
					BTN_Small.SetActive(true);
					BTN_Small.GetComponent<Renderer>().material.mainTexture = BTN_Small_Texture[0];	
					Btn_Compare_sw =false;
					Compare_BTN_Open(true);
					SetPlayFlow_A("PA_Compare");
				}
				break;

			// AllWinScore holds the gamble outcome here. Above 0 the win is shown and Compare_Lv
			// rises by one up to 10; at 0 the round ends in PA_Play with nothing credited and the
			// start button back in normal mode.
			case "PA_Compare_OK": //燈顯示結果
				if (MaLiData.AllWinScore>0)
				{
					Sound_Bet.clip = Resources.Load("MaLi/Audio/HaveWin1", typeof(AudioClip)) as AudioClip;
					Sound_Bet.Play();
					TM_WinScore.text = MaLiData.AllWinScore.ToString();
					SetPlayFlow_A("PA_Compare_OK1");
					DelayTime_Zero();
					if (	MaLiData.Compare_Lv < 10)
							MaLiData.Compare_Lv = MaLiData.Compare_Lv +1;
				}
				else
				{
					Sound_Bet.clip = Resources.Load("MaLi/Audio/Lose1", typeof(AudioClip)) as AudioClip;
					Sound_Bet.Play();
					TM_WinScore.text = MaLiData.AllWinScore.ToString();
					SetPlayFlow_A("PA_Play");

					StartBTN_Mode =0;
					BTN_Start.GetComponent<Renderer>().material.mainTexture = BTN_Start_Texture[0+StartBTN_Mode*4];
				}
				break;

			// Called once per frame until the whole win has been moved into credit.
			case "Add_WinScore": //處理贏分
				if ( DoAddWinScore() == true)
				{
					//關音樂
					Sound_Bet.Stop();
					DelayTime_Zero();


					StartBTN_Mode =0;
					BTN_Start.GetComponent<Renderer>().material.mainTexture = BTN_Start_Texture[0+StartBTN_Mode*4];
					//加分完成時操作
					if (IsAutoPlay == false)
						SetPlayFlow_A("PA_Play");
					else
						SetPlayFlow_A("AutoPlayDelay");
				}
				break;


			case "AutoPlayDelay":
				if (DelayTime_Chk(1.0f))
					SetPlayFlow_A("PA_Play");
				break;
		}


		//Unity看廣告
		switch (UnityAdsInfo.Ads_Flow)
		{
			//完成廣告
			case "ShowAds_OK":
				UnityAdsInfo.Ads_Flow="";
				MaLiData.MyMaLiMa.Credit=MaLiData.MyMaLiMa.Credit+3000;
				PlayerPrefs.SetInt("MyMaLiMa_Credit",MaLiData.MyMaLiMa.Credit);
				PlayerPrefs.Save();
				ReShowMaData();
				Tip= Instantiate(Resources.Load("MaLi/Prefabs/MaLi_MessageBoxUI")) as GameObject;
				Js_Tip = Tip.GetComponent("Ani_MaLiMessageUI") as Ani_MaLiMessageUI;

				if (MaLiData.LanguageMode == 0)
					Js_Tip.SetText("補點成功!\n+ 3000點","","","確認","Nothing");
				else
					Js_Tip.SetText("Get Free Chips !\n+ 3000 Points","","","OK","Nothing");


				break;
		}

	}












	/// <summary>
	/// Free replay: CheckIsOnceMore has already zeroed half the slots, so TotalBet covers only the
	/// rest. For R_OnceMore 1 and stakes of 100 in every slot, slots 4..7 remain and TotalBet is
	/// 400. Unlike GoPlay, no credit is deducted, and the result is requested with the replay flag
	/// true. Result, win and jackpot are computed in this order because each uses the one before.
	/// </summary>
	public virtual void GoOnceMore()
	{		
		//再玩一次 算總投注	
		Get_TotalBet();
		if (TotalBet >0)
		{
			//顯示遊戲點數
			TM_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();
		
			//開始跑動燈光
			Js_AniOpen.Start_RunLight(1);
		
			//禁止動態比倍按鈕
			Compare_BTN_Open(false);

			SetPlayFlow_A("PA_RunLight");
			MaLiData.GetSoloGameResult( TotalBet , true);

			//計算贏分
			MaLiData.GetWinScore(MyBet);

			//再算JP結果
			MaLiData.Get_SoloJackPot_Result(TotalBet);
		}
		else
		{
			// Nothing left staked: the round ends as a normal finish.
			DelayTime_Zero();
			if (IsAutoPlay == false)
				SetPlayFlow_A("PA_Play");
			else
				SetPlayFlow_A("AutoPlayDelay");
		}
	}

	/// <summary>
	/// R_OnceMore 1 clears slots 0..3 and blanks their text, 2 clears slots 4..7, and both lead to
	/// GoOnceMore after 1 s; any other value ends the round. Back_MyBet skips restoring while
	/// R_OnceMore is not 0, so the cleared slots stay cleared for the replay.
	/// </summary>
	public virtual void CheckIsOnceMore()
	{
		int i=0;
		if (MaLiData.R_OnceMore == 1)
		{
			for (i=0;i<4;i++)
			{
				MyBet[i]=0;
				TM_Bet[i].text="";
				DelayTime_Zero();
				SetPlayFlow_A("GoOnceMore");

			}
		}
		else
		if (MaLiData.R_OnceMore == 2)
		{
			for (i=4;i<8;i++)
			{
				MyBet[i]=0;
				TM_Bet[i].text="";
				DelayTime_Zero();
				SetPlayFlow_A("GoOnceMore");

			}
		}
		else
		{
			DelayTime_Zero();
			if (IsAutoPlay == false)
				SetPlayFlow_A("PA_Play");
			else
				SetPlayFlow_A("AutoPlayDelay");
		}

	}

	/// <summary>
	/// Moves 1 credit per call, and from the 51st call also 100 while more than 100 remain, and
	/// from the 101st also 1000 while more than 1000 remain. A win of 30 finishes on the 30th call;
	/// 2450 left after 50 calls then drops by 101 per call. It returns true and resets the call
	/// count once nothing remains.
	/// </summary>
	public virtual bool DoAddWinScore()
	{
		WinToPointCount1 = WinToPointCount1 + 1;
		if (WinToPointCount1 > 50 && Need_AddWinScore >100)
		{
			Need_AddWinScore = Need_AddWinScore -100;
			MaLiData.MyMaLiMa.Credit = MaLiData.MyMaLiMa.Credit + 100;
		}
		if (WinToPointCount1 > 100 && Need_AddWinScore >1000)
		{
			Need_AddWinScore = Need_AddWinScore -1000;
			MaLiData.MyMaLiMa.Credit = MaLiData.MyMaLiMa.Credit + 1000;
		}
		if (Need_AddWinScore > 0)
		{
			Need_AddWinScore = Need_AddWinScore -1;
			MaLiData.MyMaLiMa.Credit = MaLiData.MyMaLiMa.Credit + 1;
		}

		TM_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();		//總點數
		TM_WinScore.text =Need_AddWinScore.ToString();		//每次贏分

		if (Need_AddWinScore > 0)
			return false;
		else
		{
			WinToPointCount1 = 0;
			return true;
		}


	}



	/// 
	/// 自動置換自定義的playFlow_A字串
	/// 
	public virtual void SetPlayFlow_A(string go)
	{
		// Every state change is logged as old-->new.
		Debug.Log (PlayFlow_A +"-->"+ go);
		PlayFlow_A = go;
	}


	/// 
	/// 比倍的按鈕是否允許被按下 和切換龍虎閃爍
	/// 
	public virtual void Compare_BTN_Open(bool sw)
	{
		// Shows or hides both gamble buttons, puts back the idle textures and resets the blink
		// phase.
		BTN_Big.SetActive(sw);
		BTN_Big.GetComponent<Renderer>().material.mainTexture = BTN_Big_Texture[2];
		BTN_Small.SetActive(sw);
		BTN_Small.GetComponent<Renderer>().material.mainTexture = BTN_Small_Texture[0];		
		Btn_Compare_sw =false;
	}

	///比倍龍虎閃爍
	public virtual void Compare_BTN_Show()
	{
		//開始發光
		if (Compare_cnt < 30)
			Compare_cnt += 100*Time.deltaTime; 		
		else
		{
			Compare_cnt=0;
			Btn_Compare_sw =!Btn_Compare_sw;
			if (Btn_Compare_sw== true)
			{
				BTN_Big.GetComponent<Renderer>().material.mainTexture = BTN_Big_Texture[0];	
				BTN_Small.GetComponent<Renderer>().material.mainTexture = BTN_Small_Texture[2];
			}
			else
			{
				
				BTN_Big.GetComponent<Renderer>().material.mainTexture = BTN_Big_Texture[2];	
				BTN_Small.GetComponent<Renderer>().material.mainTexture = BTN_Small_Texture[0];
			}
		}		
		
	}	

	//比倍發亮
	public virtual void Compare_Light_Show()
	{
		// Toggles the lights about every 0.08 s and counts Run_Compare1 down; the Big/Small press
		// and PA_Compare_2 set it to 12 first.
		if (Compare_cnt < 8)
			Compare_cnt += 100*Time.deltaTime; 		
		else
		{
			Compare_cnt=0;
			MaLiData.Light_Compare_sw =!(MaLiData.Light_Compare_sw);
			Light_Big.SetActive(MaLiData.Light_Compare_sw);
			Light_Small.SetActive(!MaLiData.Light_Compare_sw);

			MaLiData.Run_Compare1 = MaLiData.Run_Compare1 -1;
			Js_AniOpen.PlaySound_Eft(1);
			if ( MaLiData.Run_Compare1 ==0)
				SetPlayFlow_A("PA_Compare_2");
		}
	}

	//比倍閃爍
	public virtual void Compare_Light_Show2()
	{
		// Slow phase, about every 0.6 s, counting MaLiData.Run_Compare2 down. When it reaches 0
		// the lights are left on the final side, sound 2 plays and the result state follows; every
		// other step plays sound 1.
		if (Compare_cnt < 60)
			Compare_cnt += 100*Time.deltaTime; 		
		else
		{
			Compare_cnt=0;
			MaLiData.Light_Compare_sw =!MaLiData.Light_Compare_sw;
			Light_Big.SetActive(MaLiData.Light_Compare_sw);
			Light_Small.SetActive(!MaLiData.Light_Compare_sw);
			MaLiData.Run_Compare2 = MaLiData.Run_Compare2 -1;
			if ( MaLiData.Run_Compare2 ==0)
			{
				SetPlayFlow_A("PA_Compare_OK");
				Js_AniOpen.PlaySound_Eft(2);
			}
			else
				Js_AniOpen.PlaySound_Eft(1);
		}
	}
	/// <summary>
	/// Uses a Camera on this object when present, otherwise Camera.main.
	/// </summary>
	public virtual Camera FindCamera()
	{
		if( GetComponent<Camera>())
			return GetComponent<Camera>();
		else
			return Camera.main;
	}


	////////////////////
	///計算本次下注金額
	public virtual void Get_TotalBet()
	{
		// Sum of all eight slots; the only writer of TotalBet in this class besides Start.
		int i=0;
		TotalBet =0;
		for (i=0;i<8;i++)
		{
			TotalBet = TotalBet + MyBet[i];
		}
	}	


	//押注值備份
	//////////////////////
	public virtual void Save_MyBet()
	{
		// Called after every bet change, so the last layout the player picked survives until it is
		// changed again.
		int i=0;
		for (i=0;i<8;i++)
		{
			MyBet_Bk[i] = MyBet[i] ;
		}
	}


	//押注值恢復
	//////////////////////
	public virtual void Back_MyBet()
	{

		//再玩一次狀況下不恢復
		if (MaLiData.R_OnceMore != 0)
			return;

		// Shown count is stake divided by CO_OneBet, for example 300 / 100 gives "3".
		Debug.Log("自動轉回前下注值");
		int i=0;
		string BetValue;
		for (i=0;i<8;i++)
		{			
			MyBet[i] = MyBet_Bk[i] ;
			if (MyBet[i] > 0)
			{
				int BetValue1 =  MyBet[i] / MaLiData.MaLiSData.CO_OneBet;
				BetValue = BetValue1.ToString();		
				TM_Bet[i].text = BetValue;
			}
			else
				TM_Bet[i].text = "0";
		}
	}


	/// 
	/// 按下按鈕時處理動作
	/// 
	public virtual void ChkButton()
	{
		// Runs while the pointer is held. Any button whose pressed flag is set but which is no
		// longer under the pointer gets its released look back and loses the flag, so sliding off
		// cancels it, since ChkButtonUp acts only when both name and flag match.
		int i=0;

		//非滑動状态下把按鈕鬆掉
		if ( hitGameObjectName != "BTN_AutPlay" && BTN_AutPlay_Sw == true)
		{
			if (IsAutoPlay == false)
				BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[0];
			else
				BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[3];
			BTN_AutPlay_Sw =false;
		}
		if ( hitGameObjectName != "BTN_Exit" && BTN_Exit_Sw == true)
		{
			BTN_Exit.GetComponent<Renderer>().material.mainTexture = BTN_Exit_Texture[0];
			BTN_Exit_Sw =false;
		}
		if ( hitGameObjectName != "BTN_BuyPoint" && BTN_BuyPoint_Sw == true)
		{
			BTN_BuyPoint.GetComponent<Renderer>().material.mainTexture = BTN_BuyPoint_Texture[0];
			BTN_BuyPoint_Sw =false;
		}
		if ( hitGameObjectName != "BTN_PayRate" && BTN_PayRate_Sw == true)
		{
			BTN_PayRate.GetComponent<Renderer>().material.mainTexture = BTN_PayRate_Texture[0];
			BTN_PayRate_Sw =false;
		}
		if ( hitGameObjectName != "BTN_Start" && BTN_Start_Sw == true)
		{
			BTN_Start.GetComponent<Renderer>().material.mainTexture = BTN_Start_Texture[0+StartBTN_Mode*4];
			BTN_Start_Sw =false;
		}
		if ( hitGameObjectName != "BTN_BetAll" && BTN_BetAll_Sw == true)
		{
			BTN_BetAll.GetComponent<Renderer>().material.mainTexture = BTN_BetAll_Texture[0];
			BTN_BetAll_Sw =false;
		}
		for (i=0;i<8;i++)
			if ( hitGameObjectName != "BTN_Bet" +(i+1).ToString() && BTN_Bet_Sw[i] == true)
			{
				BTN_Bet[i].GetComponent<Renderer>().material.mainTexture = BTN_Bet_Texture[i];
				BTN_Bet_Sw[i] =false;
		}
	
	}

	/// 
	///處理按鈕放開後 自動loop or 單次動作
	///
	public virtual void ChkButtonUp()
	{
		// Only auto-play (toggle) and exit (confirm box) act on release; the other buttons only
		// get their released look back. A single bet button is released only when the hit was not
		// bet-all.
		int i=0;		
		if ( hitGameObjectName == "BTN_AutPlay" && BTN_AutPlay_Sw == true)
		{
			IsAutoPlay=!IsAutoPlay;
			if (IsAutoPlay == false)
				BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[0];
			else
				BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[3];

			BTN_AutPlay_Sw =false;			
		}
		if ( hitGameObjectName == "BTN_Exit" && BTN_Exit_Sw == true)
		{
			BTN_Exit.GetComponent<Renderer>().material.mainTexture = BTN_Exit_Texture[0];
			BTN_Exit_Sw =false;
		
			Tip= Instantiate(Resources.Load("MaLi/Prefabs/MaLi_MessageBoxUI")) as GameObject;
			Js_Tip = Tip.GetComponent("Ani_MaLiMessageUI") as Ani_MaLiMessageUI;
			
			if (MaLiData.LanguageMode == 0)
				Js_Tip.SetText("您確認要離開嗎?","取消","離開","","EXITMaLi");
			else
				Js_Tip.SetText("Exit Game ?","No","Yes","","EXITMaLi");
		}
		if ( hitGameObjectName == "BTN_BuyPoint" && BTN_BuyPoint_Sw == true)
		{
			BTN_BuyPoint.GetComponent<Renderer>().material.mainTexture = BTN_BuyPoint_Texture[0];
			BTN_BuyPoint_Sw =false;
		}
		if ( hitGameObjectName == "BTN_PayRate" && BTN_PayRate_Sw == true)
		{
			BTN_PayRate.GetComponent<Renderer>().material.mainTexture = BTN_PayRate_Texture[0];
			BTN_PayRate_Sw =false;
		}
		if ( hitGameObjectName == "BTN_Start" && BTN_Start_Sw == true)
		{
			BTN_Start.GetComponent<Renderer>().material.mainTexture = BTN_Start_Texture[0+StartBTN_Mode*4];
			BTN_Start_Sw =false;
		}

		if ( hitGameObjectName == "BTN_BetAll" && BTN_BetAll_Sw == true)
		{
			BTN_BetAll.GetComponent<Renderer>().material.mainTexture = BTN_BetAll_Texture[0];
			BTN_BetAll_Sw =false;
		}
		else
			for (i=0;i<8;i++)
				if (hitGameObjectName == "BTN_Bet" +(i+1).ToString() && BTN_Bet_Sw[i] == true)
				{
					BTN_Bet[i].GetComponent<Renderer>().material.mainTexture = BTN_Bet_Texture[i];
					BTN_Bet_Sw[i] =false;
					break;
			}
	}

	/// 
	/// 檢查是否全部押分 決定拉霸提示顯示
	/// 
	public virtual void ChkBAR_Sw()
	{
		// The slot hint is hidden only when all eight slots are staked, the same case in which
		// GoPlay starts a reel roll.
		int i=0; //迴圈
		int GoSwc=0;   //需要撥桿分數變數
		for (i=0;i<8;i++)
			if (MyBet[i] >0)
				GoSwc++;

		if (GoSwc == 8)  //是否需要撥桿
			TM_BarNote_sw.SetActive(false);
		else
			TM_BarNote_sw.SetActive(true);
	}

	///按鈕按下動作
	public virtual void ChkButtonDown()
	{

		int i=0;
		int CoinValue=0;



		//換點選項
		if ( hitGameObjectName == "BTN_FreeChips")
		{
			// Free chips opens an offer box when an ad video is ready, otherwise a retry notice.
			Tip= Instantiate(Resources.Load("MaLi/Prefabs/MaLi_MessageBoxUI")) as GameObject;
			Js_Tip = Tip.GetComponent("Ani_MaLiMessageUI") as Ani_MaLiMessageUI;
			
			if (GsMain.MyUnityADS.IsReady() == false)
			{
				if (MaLiData.LanguageMode == 0)
					Js_Tip.SetText("貼心小提示！\n目前已無影片任務，\n請稍後再試","","","確認","Nothing");
				else
					Js_Tip.SetText("Sorry！No Ad Video. \nPlease try again later!","","","OK","Nothing");
			}
			else
			{
				if (MaLiData.LanguageMode == 0)
					Js_Tip.SetText("貼心小提示！\n是否接受影片任務補點？","否","是","","AdsPoint");
				else
					Js_Tip.SetText("Tips！Look Ad Video. \nGet Free Chips？","No","Yes","","AdsPoint");
			}
		}
		
		
		
		//自動鍵 按下
		if ( hitGameObjectName == "BTN_AutPlay" && BTN_AutPlay_Sw == false && TotalBet > 0)
		{
			// Auto-play can be pressed only while something is staked; its pressed texture depends
			// on whether auto is on (1) or off (4).
			if (IsAutoPlay == false)
				BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[1];
			else
				BTN_AutPlay.GetComponent<Renderer>().material.mainTexture = BTN_AutPlay_Texture[4];

			BTN_AutPlay_Sw =true;

		}
		//退出 按下
		if ( hitGameObjectName == "BTN_Exit" && BTN_Exit_Sw == false)
		{
			BTN_Exit.GetComponent<Renderer>().material.mainTexture = BTN_Exit_Texture[1];
			BTN_Exit_Sw =true;
		}		
		//換點按鈕按下
		if ( hitGameObjectName == "BTN_BuyPoint" && BTN_BuyPoint_Sw == false)
		{
			BTN_BuyPoint.GetComponent<Renderer>().material.mainTexture = BTN_BuyPoint_Texture[1];
			BTN_BuyPoint_Sw =true;
			Object.Instantiate(Resources.Load("Prefabs/BuyQcoinBG"));
		}
		//獎表按鈕按下
		if ( hitGameObjectName == "BTN_PayRate" && BTN_PayRate_Sw == false)
		{
			BTN_PayRate.GetComponent<Renderer>().material.mainTexture = BTN_PayRate_Texture[1];
			BTN_PayRate_Sw =true;
			// The pay table is toggled on press, not on release.
			if (PayTableUI.active)
				PayTableUI.SetActive(false);
			else
				PayTableUI.SetActive(true);
		}

		//啟動按下
		if ( hitGameObjectName == "BTN_Start" && BTN_Start_Sw == false)
		{
			//按鈕切換第2顯示
			BTN_Start.GetComponent<Renderer>().material.mainTexture = BTN_Start_Texture[1+StartBTN_Mode*4];
			BTN_Start_Sw =true;

			// Start plays in PA_Play and collects in PA_Compare. Either path changes PlayFlow_A,
			// so the Big/Small checks below cannot also fire on this same press.
			if (PlayFlow_A == "PA_Play")
				GoPlay();
			if (PlayFlow_A == "PA_Compare")
			{
				Need_AddWinScore =MaLiData.AllWinScore;
				Compare_BTN_Open(false);
				Js_AniOpen.Close_Music();
				SetPlayFlow_A("Add_WinScore");

				if (Need_AddWinScore >0)
				{
					Sound_Bet.clip = Resources.Load("MaLi/Audio/add_coin", typeof(AudioClip)) as AudioClip;
					Sound_Bet.Play();
				}
			}
		}

		//比倍大
		if (PlayFlow_A == "PA_Compare" )
		{
			// Big (MyCompare 1) and Small (MyCompare 2) hide the other button, save which light is
			// lit and ask MaLiData for the gamble outcome before the light animation starts.
			if ( hitGameObjectName == "BTN_Big")
			{
				SetPlayFlow_A("PA_Compare_1");
				BTN_Big.GetComponent<Renderer>().material.mainTexture = BTN_Big_Texture[0];
				BTN_Small.SetActive(false);
				Btn_Compare_sw =true;
				MaLiData.MyCompare_sw =0;
				MaLiData.MyCompare =1;
				MaLiData.Run_Compare1=12;
				MaLiData.Start_Compare_sw=MaLiData.Light_Compare_sw;

				Js_AniOpen.Close_Music();

				MaLiData.GetSoloCompare(MaLiData.MyCompare);
			}
		}
		//比倍小
		if (PlayFlow_A == "PA_Compare" )
		{
			if ( hitGameObjectName == "BTN_Small")
			{
				SetPlayFlow_A("PA_Compare_1");
				BTN_Big.SetActive(false);
				BTN_Small.GetComponent<Renderer>().material.mainTexture = BTN_Small_Texture[0];
				Btn_Compare_sw =true;
				MaLiData.MyCompare_sw =0;
				MaLiData.MyCompare =2;
				MaLiData.Run_Compare1=12;
				MaLiData.Start_Compare_sw=MaLiData.Light_Compare_sw;

				Js_AniOpen.Close_Music();
				MaLiData.GetSoloCompare(MaLiData.MyCompare);

			}
		}



		//單選押注 或 全押注
		if (PlayFlow_A == "PA_Play" && MaLiData.R_OnceMore <= 0 && IsAutoPlay == false )
		{
			
			//全押碼 按下
			if ( hitGameObjectName == "BTN_BetAll" && BTN_BetAll_Sw == false )
			{
				
				BTN_BetAll.GetComponent<Renderer>().material.mainTexture = BTN_BetAll_Texture[1];
				BTN_BetAll_Sw =true;
				Js_AniOpen.Open_GoEnd();


				//全押 按一次
				
				//當輸入數值顯示用途
				
				
				CoinValue=0;
				// Bet-all is a toggle. If the current sum already equals CO_BetMax all slots are
				// cleared; otherwise each slot gets CO_BetMax / 8. With CO_BetMax 1600 and
				// CO_OneBet 100 each slot holds 200 and shows "2".
				int SetBYE=0;
				for (i=0;i<8;i++)
					SetBYE=SetBYE+ MyBet[i] ;
				
				for (i=0;i<8;i++)
				{
					if ( SetBYE != MaLiData.MaLiSData.CO_BetMax )
						MyBet[i] = MaLiData.MaLiSData.CO_BetMax /8;
					else
						MyBet[i] = 0;			
					
				}
				
				for (i=0;i<8;i++)
				{			
					if (MyBet[i] > 0)
					{
						CoinValue =  MyBet[i] / MaLiData.MaLiSData.CO_OneBet;
						TM_Bet[i].text = CoinValue.ToString();
					}
					else
						TM_Bet[i].text = "0";
				}
				ChkBAR_Sw();
				Sound_Bet.clip = Resources.Load("MaLi/Audio/Put01", typeof(AudioClip)) as AudioClip;
				Sound_Bet.Play();
				Save_MyBet();
				//計算總投注值
				Get_TotalBet();	
			}
			else
			{
				for (i=0;i<8;i++)
					if (hitGameObjectName == "BTN_Bet" +(i+1).ToString() && BTN_Bet_Sw[i] == false)
					{
						BTN_Bet[i].GetComponent<Renderer>().material.mainTexture = BTN_Bet_Texture[i + 8];
						BTN_Bet_Sw[i] =true;
						Js_AniOpen.Open_GoEnd();

						//押注 按一次
						//單注累加 達上限歸0 碼	 			
						CoinValue=0;
						// Each press adds one CO_OneBet until the cap, then the next press wraps
						// to 0. The cap is 5 units when BuyCoin is 0, otherwise 9; Awake sets
						// BuyCoin to 999. With CO_OneBet 10 and the 9-unit cap, the stake runs 0,
						// 10, ..., 90, then 0.
						if (MaLiData.MaLiMbr.BuyCoin == 0)//免費玩家 上限5注
						{
							if (MyBet[i]     <MaLiData.MaLiSData.CO_OneBet *5)
								MyBet[i]     = MyBet[i]+ MaLiData.MaLiSData.CO_OneBet;
							else
								MyBet[i]     = 0;
						}
						else
						{
							if (MyBet[i]     <MaLiData.MaLiSData.CO_OneBet *9)
								MyBet[i]     = MyBet[i] + MaLiData.MaLiSData.CO_OneBet;
							else
								MyBet[i] = 0;
						}
						if (MyBet[i] > 0)
						{
							CoinValue =  MyBet[i] / MaLiData.MaLiSData.CO_OneBet;
							TM_Bet[i].text = CoinValue.ToString();
						}
						else
							TM_Bet[i].text = "0";
						
						// Slot i plays its own clip, "Put" plus the two-digit number i+1.
						Sound_Bet.clip = Resources.Load("MaLi/Audio/Put" +(i+1).ToString("D2"), typeof(AudioClip)) as AudioClip;
						Sound_Bet.Play();
						//計算總投注值 放送之前
						Save_MyBet();
						
						ChkBAR_Sw();
						
						Get_TotalBet();	
					}
			}
		}

	}



	/// 
	/// 判斷是否能啟動
	/// 
	public virtual bool GoPlay()
	{

		// Restores the saved layout first, so a replay-cleared or otherwise changed MyBet is put
		// back before the sum.
		bool ok=false;
		int i=0;

		Js_AniOpen.Open_GoEnd();
		Back_MyBet();
		//計算總投注值
		Get_TotalBet();

		if (TotalBet > 0)
		{
			// Credit must cover the whole stake; it is deducted before the result is computed.
			if (MaLiData.MyMaLiMa.Credit >= TotalBet)
			{
				MaLiData.MyMaLiMa.Credit = MaLiData.MyMaLiMa.Credit - TotalBet;
				Debug.Log ("MaLiData.MyMaLiMa.Credit:" + MaLiData.MyMaLiMa.Credit);
				
				//刷新顯示遊戲點數
				TM_Credit.text = MaLiData.MyMaLiMa.Credit.ToString();
				
				
				//跑動lighting
				Js_AniOpen.Start_RunLight(0);
				
				//禁止動態比倍按鈕
				Compare_BTN_Open(false);
				
				SetPlayFlow_A("PA_RunLight");
				int HaveSwch=0;
				for (i=0;i<8;i++)
					if (MyBet[i]     >0)
					{
						HaveSwch=HaveSwch+1;
					}
				// With all eight slots staked one reel roll is requested and PA_RunLight waits for
				// it; otherwise the roll counts as already finished.
				if (HaveSwch == 8)
				{
					Ani_Roll.NeedRollTimes =1;
					Ani_Roll.CheckRollStop_sw = false;
					Ani_Roll.RollStop_Ok    =false;
				}
				else
					Ani_Roll.RollStop_Ok  =true;
				
				
				//先算結果
				MaLiData.GetSoloGameResult( TotalBet , false);
				
				//計算贏分
				MaLiData.GetWinScore(MyBet);
				
				//再算JP結果
				MaLiData.Get_SoloJackPot_Result(TotalBet);	
				
				// Returns true when play started or nothing was staked; false only when credit is
				// short, which also offers an ad for chips.
				ok=true;
				
			}
			else
			{
				//詢問購買點數
				Tip= Instantiate(Resources.Load("MaLi/Prefabs/MaLi_MessageBoxUI")) as GameObject;
				Js_Tip = Tip.GetComponent("Ani_MaLiMessageUI") as Ani_MaLiMessageUI;

				if (MaLiData.LanguageMode == 0)
					Js_Tip.SetText("貼心小提示！\n機台點數不足!是否補點？","取消","補點","","AdsPoint");
				else
					Js_Tip.SetText("Tips！Insufficient chips \nLook Ad Video. \nGet Free Chips？","No","Yes","","AdsPoint");
			}			
		}
		else 
		{
			// Empty stake: any pending replay is dropped and the saved layout restored.
			MaLiData.R_OnceMore =0;
			Back_MyBet();
			ok=true;
		}
		return ok;
	}



	///延遲時間 Sec
	public virtual bool DelayTime_Chk(float _time)
	{
		// True only once strictly more than _time seconds have passed since the last
		// DelayTime_Zero.
		if (Time.time > (NowTimer +_time))
			return true;
		else
			return false;
	}
	
	///延遲時間 Zero
	public virtual void DelayTime_Zero()
	{
		NowTimer = Time.time;
	}		



	/// 
	/// JP的分數最後跑動
	/// 
	public virtual void MaLi_JPStarScoreProc()
	{
		// Rolls the shown star jackpot toward its target by at most one step per frame, paced by
		// 100 per second. A gap above 100 first jumps by the gap rounded down to hundreds: shown
		// 1000, target 1357 gives +300 and +1, so 1301, then 56 single steps. Falling targets work
		// the same way downward.
		if (MaLiData.MaLiSData.All_JpStar != MaLiData.GameJP_Start)
		{
			if (JPStaScore_cnt < 1)
				JPStaScore_cnt += 100*Time.deltaTime; 		
			else
			{
				JPStaScore_cnt =JPStaScore_cnt-1;
				if (MaLiData.MaLiSData.All_JpStar < MaLiData.GameJP_Start)
				{
					JPstarScore_bak1 = MaLiData.GameJP_Start - MaLiData.MaLiSData.All_JpStar;
					if (JPstarScore_bak1 > 100)
					{
						JPstarScore_bak1 = JPstarScore_bak1 / 100;
						JPstarScore_bak1 = JPstarScore_bak1 * 100;
						MaLiData.MaLiSData.All_JpStar = MaLiData.MaLiSData.All_JpStar + JPstarScore_bak1;
						JPstarScore_bak1 = MaLiData.GameJP_Start - MaLiData.MaLiSData.All_JpStar;
					}
					MaLiData.MaLiSData.All_JpStar = MaLiData.MaLiSData.All_JpStar +1; 
				}
				else
				{
					JPstarScore_bak1 = MaLiData.MaLiSData.All_JpStar - MaLiData.GameJP_Start;
					if (JPstarScore_bak1 > 100)
					{
						JPstarScore_bak1 = JPstarScore_bak1 / 100;
						JPstarScore_bak1 = JPstarScore_bak1 * 100;
						MaLiData.MaLiSData.All_JpStar = MaLiData.MaLiSData.All_JpStar - JPstarScore_bak1;
						JPstarScore_bak1 = MaLiData.MaLiSData.All_JpStar - MaLiData.GameJP_Start;
					}
					MaLiData.MaLiSData.All_JpStar = MaLiData.MaLiSData.All_JpStar -1;
				}

			}
			TM_JP_Start.text = MaLiData.MaLiSData.All_JpStar.ToString();
		}
	}		

	/// <summary>
	/// Same rolling display as the star jackpot, for the 777 jackpot and its own counter.
	/// </summary>
	public virtual void MaLi_JP777ScoreProc()
	{
		if (MaLiData.MaLiSData.All_Jp777 != MaLiData.GameJP_777)
		{
			if (JP777Score_cnt < 1)
				JP777Score_cnt += 100*Time.deltaTime; 		
			else
			{
				JP777Score_cnt =JP777Score_cnt-1;
				if (MaLiData.MaLiSData.All_Jp777 < MaLiData.GameJP_777)
				{
					JP777Score_bak1 = MaLiData.GameJP_777 - MaLiData.MaLiSData.All_Jp777;
					if (JP777Score_bak1 > 100)
					{
						JP777Score_bak1 = JP777Score_bak1 / 100;
						JP777Score_bak1 = JP777Score_bak1 * 100;
						MaLiData.MaLiSData.All_Jp777 = MaLiData.MaLiSData.All_Jp777 + JP777Score_bak1;
						JP777Score_bak1 = MaLiData.GameJP_777 - MaLiData.MaLiSData.All_Jp777;
					}
					MaLiData.MaLiSData.All_Jp777 = MaLiData.MaLiSData.All_Jp777 +1; 
				}
				else
				{
					JP777Score_bak1 = MaLiData.MaLiSData.All_Jp777 - MaLiData.GameJP_777;
					if (JP777Score_bak1 > 100)
					{
						JP777Score_bak1 = JP777Score_bak1 / 100;
						JP777Score_bak1 = JP777Score_bak1 * 100;
						MaLiData.MaLiSData.All_Jp777 = MaLiData.MaLiSData.All_Jp777 - JP777Score_bak1;
						JP777Score_bak1 = MaLiData.MaLiSData.All_Jp777 - MaLiData.GameJP_777;
					}
					MaLiData.MaLiSData.All_Jp777 = MaLiData.MaLiSData.All_Jp777 -1;
				}
				
			}
			TM_JP_777.text = MaLiData.MaLiSData.All_Jp777.ToString();
		}
	}		

	/// <summary>
	/// Same rolling display as the star jackpot, for the main jackpot and its own counter.
	/// </summary>
	public virtual void MaLi_JPScoreProc()
	{
		if (MaLiData.MaLiSData.All_Jackpot != MaLiData.GameJP)
		{
			if (JPScore_cnt < 1)
				JPScore_cnt += 100*Time.deltaTime; 		
			else
			{
				JPScore_cnt =JPScore_cnt-1;
				if (MaLiData.MaLiSData.All_Jackpot < MaLiData.GameJP)
				{
					JPScore_bak1 = MaLiData.GameJP - MaLiData.MaLiSData.All_Jackpot;
					if (JPScore_bak1 > 100)
					{
						JPScore_bak1 = JPScore_bak1 / 100;
						JPScore_bak1 = JPScore_bak1 * 100;
						MaLiData.MaLiSData.All_Jackpot = MaLiData.MaLiSData.All_Jackpot + JPScore_bak1;
						JPScore_bak1 = MaLiData.GameJP - MaLiData.MaLiSData.All_Jackpot;
					}
					MaLiData.MaLiSData.All_Jackpot = MaLiData.MaLiSData.All_Jackpot +1; 
				}
				else
				{
					JPScore_bak1 = MaLiData.MaLiSData.All_Jackpot - MaLiData.GameJP;
					if (JPScore_bak1 > 100)
					{
						JPScore_bak1 = JPScore_bak1 / 100;
						JPScore_bak1 = JPScore_bak1 * 100;
						MaLiData.MaLiSData.All_Jackpot = MaLiData.MaLiSData.All_Jackpot - JPScore_bak1;
						JPScore_bak1 = MaLiData.MaLiSData.All_Jackpot - MaLiData.GameJP;
					}
					MaLiData.MaLiSData.All_Jackpot = MaLiData.MaLiSData.All_Jackpot -1;
				}
				
			}
			TM_JP.text = MaLiData.MaLiSData.All_Jackpot.ToString();
		}
	}		

	/// <summary>
	/// Refreshes credit and machine number; called from Start and after an ad reward.
	/// </summary>
	public virtual void ReShowMaData()
	{
		TM_Credit.text  = MaLiData.MyMaLiMa.Credit.ToString();
		TM_MaNum.text = MaLiData.MyMaLiMa.CM_No.ToString();

	}	


	/// <summary>
	/// Clears the machine number and sets the resource unload flag, then destroys this object's
	/// material instance and the object itself; a Renderer has to be present on it.
	/// </summary>
	public virtual void CloseMaLiGame()
	{
		MaLiData.MyMaLiMa.CM_No  = 0;
		GsMain.UnloadResourcesSW = 1;
		Destroy(GetComponent<Renderer>().material);
		Destroy(gameObject);
	}
}
