// The start scene and a prefab for every Resources path that the scripts load; art is blank placeholders.
using System.Linq;
using UnityEngine;

/// <summary>
/// Registers one builder per path with Host.Put, so each Resources.Load and Instantiate makes a
/// fresh tree. Object names matter, because GameObject.Find, raycast hit names and Program.Tap all
/// look things up by name.
/// </summary>
public static class Prefabs
{
	/// <summary>
	/// Builds inside Host.Build, so each component's Awake waits until the lambda returns, by which
	/// time Ani_Loading already has TM_Loading set. Main and the tests call Register first, so the
	/// prefab paths exist before the first frame runs.
	/// </summary>
	public static void StartScene()
	{
		Host.Build(() =>
		{
			new GameObject("Main Camera").AddComponent<Camera>();
			new GameObject("GsMain").AddComponent<GsMain>();
			GameObject loading = new GameObject("Loading");
			loading.AddComponent<Ani_Loading>().TM_Loading = Text("TM_Loading", loading, "Loading...");
			return loading;
		});
	}

	/// <summary>
	/// Put overwrites a path that is already present, so running this again on every restart just
	/// rebinds the same builders.
	/// </summary>
	public static void Register()
	{
		Host.Put("MaLi/Prefabs/GameMenu", GameMenu);
		// Both languages share one table builder; only the root name and the two double-up lamp
		// captions differ.
		Host.Put("MaLi/Prefabs/MaLi_PlayUI", () => Table("MaLi_PlayUI", "大", "小"));
		Host.Put("MaLi/Prefabs/MaLi_PlayUI_En", () => Table("MaLi_PlayUI_En", "BIG", "SMALL"));
		Host.Put("MaLi/Prefabs/MaLi_MessageBoxUI", MessageBox);
		Host.Put("MaLi/Prefabs/Bar_WinScore", BarWinScore);
		Host.Put("MaLi/Prefabs/MaLiRoll_BarLine", BarLine);
		Host.Put("MaLi/Prefabs/MaLi_WinJP_UI", WinJackpot);
		Host.Put("MaLi/Prefabs/MaLi_PrixNewsUI", PrizeNews);
		Host.Put("PrivacyUI/PrivacyUI", () => Privacy("隱私權政策：本遊戲只在本機保存點數與設定。", "同意"));
		Host.Put("PrivacyUI/PrivacyUI_EN", () => Privacy("Privacy policy: the game keeps its chips and settings on this device only.", "OK"));
		// The coin shop is a billing service: a blank placeholder that sells nothing.
		Host.Put("Prefabs/BuyQcoinBG", () => Text("BuyQcoinBG", null, "Coin shop (placeholder: sells nothing)").gameObject);
	}

	/// <summary>
	/// Every part gets a Renderer, so renderer.material can be read on any of them; a null parent
	/// leaves the part at the scene root.
	/// </summary>
	static GameObject Part(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.AddComponent<Renderer>();
		return go;
	}

	/// <summary>
	/// Taps are matched by exact position, so each button needs its own x,y. Two buttons at one
	/// point would shadow each other, and the newer one would win.
	/// </summary>
	static GameObject Button(string name, GameObject parent, float x, float y)
	{
		GameObject go = Part(name, parent);
		go.AddComponent<Collider>();
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	/// <summary>
	/// Makes a separate child object holding a Renderer and a TextMesh; Program.Show lists each
	/// active one.
	/// </summary>
	static TextMesh Text(string name, GameObject parent, string text)
	{
		TextMesh mesh = Part(name, parent).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	/// <summary>
	/// Unlike Text, puts the caption on the button itself, so no extra object is made and Show
	/// lists the caption under the button's name.
	/// </summary>
	static TextMesh Label(GameObject button, string text)
	{
		TextMesh mesh = button.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	/// <summary>
	/// Only the count matters: Art(16) gives sixteen distinct blank textures, so picks by index and
	/// reference checks such as Assert.Same can still tell them apart.
	/// </summary>
	static Texture2D[] Art(int count)
	{
		return Enumerable.Range(0, count).Select(i => new Texture2D()).ToArray();
	}

	static GameObject GameMenu()
	{
		GameObject root = Part("GameMenu", null);
		GameMenuUI menu = root.AddComponent<GameMenuUI>();
		menu.TX_Chinese = Art(2);
		menu.TX_English = Art(2);
		menu.BTN_Chinese = Button("BTN_Chinese", root, 380f, 320f);
		menu.BTN_English = Button("BTN_English", root, 580f, 320f);
		menu.BTN_Ok = Button("BTN_Ok", root, 480f, 200f);
		Label(menu.BTN_Chinese, "中文");
		Label(menu.BTN_English, "English");
		Label(menu.BTN_Ok, "OK");
		return root;
	}

	static GameObject Table(string name, string big, string small)
	{
		GameObject root = Part(name, null);
		PlayMaLiGame game = root.AddComponent<PlayMaLiGame>();
		Ani_MaLiOpen lamps = root.AddComponent<Ani_MaLiOpen>();
		Ani_Roll reels = root.AddComponent<Ani_Roll>();
		// i runs from 1 to 8, so BTN_Bet1 sits at x = 100 and BTN_Bet8 at x = 800; TM_Bet[i - 1]
		// is the text for button i.
		game.BTN_Bet = Enumerable.Range(1, 8).Select(i => Button("BTN_Bet" + i, root, 100f * i, 100f)).ToArray();
		game.TM_Bet = Enumerable.Range(1, 8).Select(i => Text("TM_Bet" + i, root, "")).ToArray();
		game.BTN_Bet_Texture = Art(16);
		game.BTN_BetAll = Button("BTN_BetAll", root, 900f, 100f);
		game.BTN_BetAll_Texture = Art(4);
		game.BTN_Start = Button("BTN_Start", root, 900f, 40f);
		game.BTN_Start_Texture = Art(8);
		game.BTN_AutPlay = Button("BTN_AutPlay", root, 800f, 40f);
		game.BTN_AutPlay_Texture = Art(7);
		game.BTN_Big = Button("BTN_Big", root, 300f, 40f);
		game.BTN_Big_Texture = Art(3);
		game.BTN_Small = Button("BTN_Small", root, 400f, 40f);
		game.BTN_Small_Texture = Art(3);
		game.BTN_PayRate = Button("BTN_PayRate", root, 60f, 600f);
		game.BTN_PayRate_Texture = Art(2);
		game.BTN_BuyPoint = Button("BTN_BuyPoint", root, 160f, 600f);
		game.BTN_BuyPoint_Texture = Art(2);
		game.BTN_Exit = Button("BTN_Exit", root, 900f, 600f);
		game.BTN_Exit_Texture = Art(2);
		// Held by no field of the game script; it is known only by its name.
		Button("BTN_FreeChips", root, 260f, 600f);
		game.Light_Big = Text("Light_Big", root, big).gameObject;
		game.Light_Small = Text("Light_Small", root, small).gameObject;
		game.PayTableUI = Text("PayTableUI", root, "PAY TABLE").gameObject;
		game.TM_MaNum = Text("TM_MaNum", root, "");
		game.TM_Credit = Text("TM_Credit", root, "");
		game.TM_WinScore = Text("TM_WinScore", root, "");
		game.TM_JP = Text("TM_JP", root, "");
		game.TM_JP_777 = Text("TM_JP_777", root, "");
		game.TM_JP_Start = Text("TM_JP_Start", root, "");
		game.TM_BarNote = Text("TM_BarNote", root, "");
		game.TM_BarNote_sw = game.TM_BarNote.gameObject;
		game.TM_OneBet = Text("TM_OneBet", root, "");
		// These thirty lamps (24 plus 6) are held by no field, so anything that uses them must
		// find them by name.
		for (int i = 1; i <= 24; i++)
			Part("Light_" + i, root);
		for (int i = 0; i < 6; i++)
			Part("BetLight_" + i, root);
		lamps.Light_Tx = Art(2);
		reels.RollPic_A = Art(8);
		reels.RollPic_B = Art(8);
		reels.RollPic_BG = Art(1);
		reels.RollPic = Enumerable.Range(1, 3).Select(i => Part("RollPic_" + i, root)).ToArray();
		reels.RollPicBG = Enumerable.Range(1, 3).Select(i => Part("RollPicBG_" + i, root)).ToArray();
		reels.RollBarBox = Part("RollBarBox", root);
		return root;
	}

	/// <summary>
	/// GO, NO and OK sit on one row at x = 560, 400 and 480, and their captions stay empty until
	/// the game fills them.
	/// </summary>
	static GameObject MessageBox()
	{
		GameObject root = Part("MaLi_MessageBoxUI", null);
		Ani_MaLiMessageUI box = root.AddComponent<Ani_MaLiMessageUI>();
		box.TM_Text = Text("TM_Text", root, "");
		box.TM_Text_Left = Text("TM_Text_Left", root, "");
		box.obj_GO = Button("AllMessage_GO", root, 560f, 260f);
		box.obj_NO = Button("AllMessage_NO", root, 400f, 260f);
		box.obj_OK = Button("AllMessage_OK", root, 480f, 260f);
		box.obj_Close = Button("AllMessageCloseBTN", root, 700f, 420f);
		box.TM_TextGO = Label(box.obj_GO, "");
		box.TM_TextNO = Label(box.obj_NO, "");
		box.TM_TextOK = Label(box.obj_OK, "");
		box.font = new Font();
		return root;
	}

	/// <summary>
	/// The text mesh is the prefab root, and its Ani_BarWinScore points back at that same mesh.
	/// </summary>
	static GameObject BarWinScore()
	{
		TextMesh score = Text("Bar_WinScore", null, "");
		score.gameObject.AddComponent<Ani_BarWinScore>().TM_BarWinScore = score;
		return score.gameObject;
	}

	static GameObject BarLine()
	{
		GameObject root = Part("MaLiRoll_BarLine", null);
		root.AddComponent<Ani_RollLine>().textures = Art(8);
		return root;
	}

	static GameObject WinJackpot()
	{
		GameObject root = Part("MaLi_WinJP_UI", null);
		Ani_MaLiWinJpUI popup = root.AddComponent<Ani_MaLiWinJpUI>();
		popup.TM_JpScore = Text("TM_JpScore", root, "");
		popup.TM_JpTime = Text("TM_JpTime", root, "");
		popup.TM_JpName = Text("TM_JpName", root, "");
		popup.Eft = Part("Eft", root);
		Label(Button("MaLi_WinJp_OK", root, 480f, 480f), "OK");
		return root;
	}

	static GameObject PrizeNews()
	{
		GameObject root = Part("MaLi_PrixNewsUI", null);
		root.AddComponent<Ani_MaLiNewUI>().TM_Note1 = Text("TM_Note1", root, "");
		return root;
	}

	/// <summary>
	/// Notice and caption are passed in, so both languages share one layout; PrivacyUI closes on a
	/// hit whose object is named BTN_PrivacyOK.
	/// </summary>
	static GameObject Privacy(string notice, string ok)
	{
		GameObject root = Part("PrivacyUI", null);
		root.AddComponent<PrivacyUI>();
		Text("TM_Privacy", root, notice);
		Label(Button("BTN_PrivacyOK", root, 480f, 160f), ok);
		return root;
	}
}
