/// <summary>
/// Caches the object's starting x position in Start; Update and Main do nothing, so the 20-entry
/// text, colour and type arrays are only held as data.
/// </summary>
[System.Serializable]
public class Ani_MaLiRunWord : UnityEngine.MonoBehaviour
{
    public float PosX;
    public float Count;
    public int Step;
    public int Step1;
    public int i;
    public int j;
    public int k;
    public string[] RunWord_text = new string[20];
    public UnityEngine.Color[] RunWord_color = new UnityEngine.Color[20];
    public string[] RunWord_type = new string[20];
    public string RunWord_text1 = string.Empty;
    public int WordLength;
    public int NowWord;

    public virtual void Start()
    {
        this.PosX = this.transform.position.x;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
