using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and MaLiData keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "mali-tests-prefs.txt");

	static Dictionary<FieldInfo, object> initial;

	// A restart of the program: a fresh scene and the game's static state as at the first start;
	// the prefs file stays.
	public static void Restart()
	{
		Host.Reset();
		Host.PrefsFile = prefs;
		if (initial == null)
			initial = typeof(MaLiData).Assembly.GetTypes().Append(typeof(AdmobInfo)).Append(typeof(UnityAdsInfo))
				.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(field => !field.IsLiteral && !field.IsInitOnly)
				.ToDictionary(field => field, field => Copy(field.GetValue(null)));
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue(null, Copy(field.Value));
		Prefabs.Register();
		Prefabs.StartScene();
	}

	static object Copy(object value)
	{
		return value is System.Array array ? array.Clone() : value is UnityScript.Lang.Array list ? new UnityScript.Lang.Array(list.ToArray()) : value;
	}

	public static void FirstStart()
	{
		File.Delete(prefs);
		Restart();
	}

	// A returning player's start, language and privacy answered, waited until the table is up.
	public static PlayMaLiGame Table(int credit = 5000)
	{
		Host.PrefsFile = prefs;
		File.Delete(prefs);
		Host.Reset();
		PlayerPrefs.SetString("GameLanguage", "1");
		PlayerPrefs.SetString("MaLi_PrivacyOK", "1");
		PlayerPrefs.SetInt("MyMaLiMa_Credit", credit);
		PlayerPrefs.Save();
		Restart();
		Program.Wait(6f);
		return MaLiData.JS_MaLiMa;
	}

	// Runs frames until the condition holds; false when the seconds run out first.
	public static bool Until(Func<bool> condition, float seconds)
	{
		for (int frame = 0; frame < seconds * 60f; frame++)
		{
			if (condition())
				return true;
			Host.Frame();
		}
		return condition();
	}

	// All eight bet and a forced bar win, spun; waits until the double-up is offered.
	public static PlayMaLiGame BarWin()
	{
		PlayMaLiGame game = Table();
		Program.Tap("BTN_BetAll");
		MaLiData.NoWinBar_Time = 101;
		Program.Tap("BTN_Start");
		Assert.True(Until(() => game.PlayFlow_A == "PA_Compare", 30f));
		return game;
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	public static int SavedCredit()
	{
		return PlayerPrefs.GetInt("MyMaLiMa_Credit");
	}
}
