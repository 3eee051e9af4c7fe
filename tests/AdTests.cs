/*
 * Checks which adverts QuariTor shows for each ad mode that the local config server answers. It
 * captures console output and keeps only the lines the ad classes log with " shows ". The static
 * constructor adds the test game ids to the mode table, which the server reads on every request.
 * Each run first removes the kept QuariTor and clears PlayerPrefs, so one test's mode does not
 * carry into the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests
{
	static AdTests()
	{
		Scenes.AdModes["mod0"] = "0";
		Scenes.AdModes["mod2"] = "2";
		Scenes.AdModes["mod4"] = "4";
	}

	// Starts a fresh QuariTor for that game id and asks it for more adverts; returns the adverts shown.
	static string Adverts(string gameName, int more)
	{
		if (QuariTorStatic.QuariTor != null)
			UnityEngine.Object.Destroy(QuariTorStatic.QuariTor.gameObject);
		QuariTorStatic.QuariTor = null;
		PlayerPrefs.DeleteAll();
		var log = new StringWriter();
		Console.SetOut(log);
		var q = Scenes.Ads(gameName);
		Engine.Run(0.2f);
		for (int i = 0; i < more; i++)
		{
			q.TamSayfaReklam();
			Engine.Run(0.2f);
		}
		return string.Join(";", log.ToString().Split('\n').Where(l => l.Contains(" shows ")));
	}

	[Fact]
	public void FirstQuariTorIsKeptAndLaterOnesDestroyThemselves()
	{
		Adverts("mod0", 0);
		var first = QuariTorStatic.QuariTor;
		Application.LoadLevel("Oyun");
		var later = Scenes.Ads("mod0");
		later.gameObject.name = "later";
		Engine.Run(0.2f);
		Assert.Same(first, QuariTorStatic.QuariTor);
		Assert.Same(first.gameObject, GameObject.Find("QuariTor"));
		Assert.Null(GameObject.Find("later"));
	}

	[Fact]
	public void Mode0ShowsAdMobAndRequestsAgain() => Assert.Equal("AdMob shows ca-app-pub-tam;AdMob shows ca-app-pub-tam", Adverts("mod0", 1));

	[Fact]
	public void Mode2AlternatesUnityFirst() => Assert.Equal("Unity Ads shows defaultZone;AdMob shows ca-app-pub-tam", Adverts("mod2", 1));

	[Fact]
	public void Mode4ShowsTheRewardedZone() => Assert.Equal("Unity Ads shows rewardedVideoZone", Adverts("mod4", 0));

	/// <summary>
	/// An id missing from the table gets an empty body, and the test expects no advert at all.
	/// </summary>
	[Fact]
	public void UnknownGameShowsNothing() => Assert.Equal("", Adverts("bilinmeyen", 0));
}
