/*
 * Animates three symbol reels and their sounds through a string state machine in Update, which
 * other code drives through the static fields. Setting NeedRollTimes above zero moves WaitRoll to
 * Rolling. ProcRoll then spins each reel until CheckRollStop_sw is set, stops the reels one after
 * another and shows the symbols from MaLiData.Bet_Roll. After the last reel stops, RollCheck
 * waits, sets RollStop_Ok and reacts to MaLiData.Win_Type and Win_Score, and ShowRollWin_Line
 * waits again before returning to WaitRoll. All these waits share NowTimer through DelayTime_Zero
 * and DelayTime_Chk.
 */
using System;
using UnityEngine;
[Serializable]
public class Ani_Roll : MonoBehaviour
{
	public Texture2D[] RollPic_A;
	public Texture2D[] RollPic_B;
	public GameObject[] RollPic;
	public Texture2D[] RollPic_BG;
	public GameObject[] RollPicBG;
	public GameObject RollBarBox;
	/// <summary>
	/// Per-reel accumulator that grows by 100 per second; each time it passes 5 the reel advances
	/// one symbol.
	/// </summary>
	private float[] Count;
	/// <summary>
	/// Per-reel index, 0..7, of the symbol shown while the reel spins.
	/// </summary>
	private int[] RollingPic;
	[NonSerialized]
	public static int[] RollPicNum = new int[3];
	/// <summary>
	/// Per-reel phase for ProcRoll: 0 idle until ReSetRoll runs, 1 start, 2 spinning, 3 show the
	/// final symbol, 4 stopped.
	/// </summary>
	public int[] RollStep;
	/// <summary>
	/// Advances each reel makes after the stop signal before it stops. The left reel stops first
	/// and the third reel last, and the third reel's stop ends the roll.
	/// </summary>
	private int[] RollStopCount;
	/// <summary>
	/// Advances counted since CheckRollStop_sw was seen, compared with RollStopCount.
	/// </summary>
	private int[] RollStopCount1;
	public AudioSource Sound_Eft;
	public AudioSource Sound_Eft1;
	public AudioClip StopAudioClip;
	public AudioClip RollAudioClip;
	public AudioClip WinAudioClip;
	public AudioClip JPWinAudioClip;
	public AudioClip JPWinAudioClip_1;
	[NonSerialized]
	public static int NeedRollTimes;
	[NonSerialized]
	public static bool CheckRollStop_sw;
	[NonSerialized]
	public static bool RollStop_Ok;
	/// <summary>
	/// Current state: WaitRoll, Rolling, RollCheck or ShowRollWin_Line. Any other string makes
	/// Update do nothing.
	/// </summary>
	private string MyRoll_Setp = "WaitRoll";
	/// <summary>
	/// Grows by 100 per second; each time it passes 25, about every quarter second, the roll clip
	/// restarts.
	/// </summary>
	private float AudioCount;
	private UnityScript.Lang.Array PrixName = new UnityScript.Lang.Array(new object[]
	{
		"蘋果x3",
		"橘子x3",
		"檸檬x3",
		"銅鐘x3",
		"西瓜x3",
		"星星",
		"紅77",
		"BAR"
	});
	private float NowTimer;
	public Ani_Roll()
	{
		this.Count = new float[3];
		this.RollingPic = new int[3];
		this.RollStep = new int[3];
		this.RollStopCount = new int[]
		{
			15,
			22,
			30
		};
		this.RollStopCount1 = new int[3];
	}
	public virtual void Start()
	{
		// Both sources are created here and replace any set in the inspector. Sound_Eft plays the
		// stop click, and Sound_Eft1 plays the roll and win clips.
		this.Sound_Eft = base.gameObject.AddComponent<AudioSource>();
		this.Sound_Eft.rolloffMode = AudioRolloffMode.Linear;
		this.Sound_Eft1 = base.gameObject.AddComponent<AudioSource>();
		this.Sound_Eft1.rolloffMode = AudioRolloffMode.Linear;
		int num = 0;
		while (num < 3)
		{
			this.RollPicBG[num].GetComponent<Renderer>().material.mainTexture = this.RollPic_BG[0];
			// The int overload of Random.Range excludes its upper bound, so the start symbol is
			// 0..7, matching the eight textures.
			this.RollingPic[num] = UnityEngine.Random.Range(0, 8);
			this.RollPic[num].GetComponent<Renderer>().material.mainTexture = this.RollPic_A[this.RollingPic[num]];
			num++;
		}
	}
	public virtual void ReSetRoll()
	{
		int num = 0;
		while (num < 3)
		{
			// Step 1 makes ProcRoll reset this reel's counters on its next call.
			this.RollStep[num] = 1;
			Ani_Roll.RollPicNum[num] = UnityEngine.Random.Range(0, 8);
			this.RollPicBG[num].GetComponent<Renderer>().material.mainTexture = this.RollPic_BG[0];
			num++;
		}
	}
	public virtual void Update()
	{
		if (this.MyRoll_Setp == "WaitRoll")
		{
			if (Ani_Roll.NeedRollTimes > 0)
			{
				// The request is consumed here, so any positive value starts exactly one roll.
				Ani_Roll.NeedRollTimes = 0;
				this.ReSetRoll();
				this.MyRoll_Setp = "Rolling";
			}
		}
		else if (this.MyRoll_Setp == "Rolling")
		{
			if (this.AudioCount < 25f)
			{
				this.AudioCount += 100f * UnityEngine.Time.deltaTime;
			}
			else
			{
				this.AudioCount = 0f;
				this.Sound_Eft1.clip = this.RollAudioClip;
				this.Sound_Eft1.Play();
			}
			this.ProcRoll();
		}
		else if (this.MyRoll_Setp == "RollCheck")
		{
			// The 0.5 seconds count from the moment the third reel stopped, because ProcRoll
			// zeroes the timer there.
			if (this.DelayTime_Chk(0.5f))
			{
				// Zeroing the timer again makes the 1.5-second wait in ShowRollWin_Line start from
				// this point.
				this.DelayTime_Zero();
				Ani_Roll.RollStop_Ok = true;
				if (MaLiData.Win_Score > 0)
				{
					UnityEngine.Object.Instantiate(Resources.Load("MaLi/Prefabs/Bar_WinScore"));
				}
				switch (MaLiData.Win_Type)
				{
				// A losing roll returns to WaitRoll at once and leaves RollBarBox active; only the
				// win path below hides it.
				case 0:
					this.MyRoll_Setp = "WaitRoll";
					break;
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					UnityEngine.Object.Instantiate(Resources.Load("MaLi/Prefabs/MaLiRoll_BarLine"));
					this.MyRoll_Setp = "ShowRollWin_Line";
					this.Sound_Eft1.clip = this.WinAudioClip;
					this.Sound_Eft1.Play();
					break;
				case 6:
					this.MyRoll_Setp = "ShowRollWin_Line";
					this.Sound_Eft1.clip = this.JPWinAudioClip_1;
					this.Sound_Eft1.Play();
					this.Show_WinJP_UI();
					break;
				case 7:
					this.MyRoll_Setp = "ShowRollWin_Line";
					this.Sound_Eft1.clip = this.JPWinAudioClip_1;
					this.Sound_Eft1.Play();
					this.Show_WinJP_UI();
					break;
				case 8:
					this.MyRoll_Setp = "ShowRollWin_Line";
					this.Sound_Eft1.clip = this.JPWinAudioClip;
					this.Sound_Eft1.Play();
					this.Show_WinJP_UI();
					break;
				}
			}
		}
		else if (this.MyRoll_Setp == "ShowRollWin_Line")
		{
			if (this.DelayTime_Chk(1.5f))
			{
				this.MyRoll_Setp = "WaitRoll";
				this.RollBarBox.SetActive(false);
			}
		}
	}
	public virtual void Show_WinJP_UI()
	{
		// Any jackpot panel still shown is destroyed, with its material, before a new one is made,
		// so MaLiData.WinJp_UI refers to at most one panel.
		if (MaLiData.WinJp_UI != null)
		{
			UnityEngine.Object.Destroy(MaLiData.WinJp_UI.GetComponent<Renderer>().material);
			UnityEngine.Object.Destroy(MaLiData.WinJp_UI);
			GsMain.UnloadResourcesSW = 1;
			MaLiData.WinJp_UI = null;
		}
		MaLiData.WinJp_UI = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("MaLi/Prefabs/MaLi_WinJP_UI"));
	}
	public virtual void ProcRoll()
	{
		// All three reels are handled every frame, so their steps advance independently of each
		// other.
		for (int num = 0; num < 3; num++)
		{
			switch (this.RollStep[num])
			{
			case 1:
			{
				this.RollStep[num] = 2;
				this.Count[num] = 0f;
				this.RollStopCount1[num] = 0;
				this.Sound_Eft1.clip = this.RollAudioClip;
				this.Sound_Eft1.Play();
				break;
			}
			case 2:
			{
				// At 100 per second and a threshold of 5, a reel moves about 20 symbols per
				// second. Subtracting 5 instead of zeroing keeps the leftover time.
				if (this.Count[num] >= 5f)
				{
					this.Count[num] -= 5f;
					this.RollingPic[num]++;
					if (this.RollingPic[num] > 7)
					{
						this.RollingPic[num] = 0;
					}
					this.RollPic[num].GetComponent<Renderer>().material.mainTexture = this.RollPic_B[this.RollingPic[num]];
					// Before the stop signal the reels spin without limit. After it, reel 0 stops
					// after 15 more advances, reel 1 after 22 and reel 2 after 30.
					if (Ani_Roll.CheckRollStop_sw)
					{
						this.RollStopCount1[num]++;
						if (this.RollStopCount1[num] >= this.RollStopCount[num])
						{
							this.RollStep[num] = 3;
							this.Sound_Eft.clip = this.StopAudioClip;
							this.Sound_Eft.loop = false;
							this.Sound_Eft.Play();
						}
					}
				}
				else
				{
					this.Count[num] += 100f * UnityEngine.Time.deltaTime;
				}
				break;
			}
			case 3:
			{
				// Bet_Roll holds 1..8, hence the minus one to index the 0..7 texture array.
				this.RollPic[num].GetComponent<Renderer>().material.mainTexture = this.RollPic_A[MaLiData.Bet_Roll[num] - 1];
				this.RollStep[num] = 4;
				// Only the third reel ends the roll; with the largest stop count it is normally
				// the last to stop.
				if (num == 2)
				{
					this.DelayTime_Zero();
					this.Sound_Eft1.Stop();
					this.MyRoll_Setp = "RollCheck";
				}
				break;
			}
			}
		}
	}
	public virtual bool DelayTime_Chk(float _time)
	{
		// True once more than _time seconds have passed since DelayTime_Zero last ran.
		return UnityEngine.Time.time > this.NowTimer + _time;
	}
	public virtual void DelayTime_Zero()
	{
		this.NowTimer = UnityEngine.Time.time;
	}
	public virtual void Main()
	{
	}
}
