/// <summary>
/// Shows a jackpot win panel and blinks its effect object until the panel is closed. Start sets
/// MaLiData.MaLi_WinJP_UI_sw to 1 and fills in the score and prize name. Update closes the panel
/// when that flag becomes 10 or the OK object is hit, showing an interstitial ad first when
/// enabled. CloseUI clears the shared reference and destroys the panel.
/// </summary>
[System.Serializable]
public class Ani_MaLiWinJpUI : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextMesh TM_JpScore;
    public UnityEngine.TextMesh TM_JpTime;
    public UnityEngine.TextMesh TM_JpName;
    public UnityEngine.GameObject Eft;
    private float Count;
    private int ShowOrNo;
    private UnityScript.Lang.Array PrixName = new UnityScript.Lang.Array(new object[] {"蘋果x3", "橘子x3", "檸檬x3", "銅鐘x3", "西瓜x3", "星星 x3", "紅7 x3", "BAR x3"});

    public virtual void Start()
    {
        MaLiData.MaLi_WinJP_UI_sw = 1;
        this.TM_JpScore.text = MaLiData.Win_Score.ToString();
        // Win_Type is 1-based: values 1–8 pick the eight names.
        this.TM_JpName.text = (this.PrixName[MaLiData.Win_Type - 1] + " 連線彩金");
        this.TM_JpTime.text = string.Empty;
    }

    public virtual void CloseUI()
    {
        MaLiData.WinJp_UI = null;
        UnityEngine.Object.Destroy(this.GetComponent<UnityEngine.Renderer>().material);
        UnityEngine.Object.Destroy(this.gameObject);
        GsMain.UnloadResourcesSW = 1;
    }

    public virtual void OnApplicationPause(bool pauseStatus)
    {
    }

    public virtual void Update()
    {
        if (MaLiData.MaLi_WinJP_UI_sw == 10 || GsMain.hitGameObjectName == "MaLi_WinJp_OK") {
            if (AdmobInfo.IsAdInterstitial == "Yes") {
                AdmobAd.Instance().ShowInterstitialAd();
            }
            this.CloseUI();
        } else if (this.Count >= 3) {
            this.Count -= 3;
            if (this.ShowOrNo == 0) {
                this.Eft.GetComponent<UnityEngine.Renderer>().enabled = false;
                this.ShowOrNo = 1;
            } else {
                this.Eft.GetComponent<UnityEngine.Renderer>().enabled = true;
                this.ShowOrNo = 0;
            }
        } else {
            this.Count += 30 * UnityEngine.Time.deltaTime;
        }
    }

    public virtual void Main()
    {
    }
}
