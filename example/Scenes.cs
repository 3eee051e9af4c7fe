// Unity's part: builds each scene's GameObjects in code and sets the fields that the editor would.
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code and wires the fields and components that the scripts read. Splash,
/// Game and Touch each begin by replacing the loaded scene, and each ends with Engine.Run(0.1f), so
/// Start and a first Update have run before the caller acts.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Ads points HttpClient's default proxy at this port, so every WWW post reaches the local
	/// server, whatever host its URL names.
	/// </summary>
	public const int AdsConfigPort = 18080;
	// The ad mode that the ad-config server stand-in answers for each game id.
	public static readonly Dictionary<string, string> AdModes = new() { ["oyun"] = "2" };
	/// <summary>
	/// Set once the listener is running, so later Ads calls, from Game or from the tests, reuse it
	/// instead of binding the port again.
	/// </summary>
	static bool serverStarted;

	public static void Splash()
	{
		Application.LoadLevel("Splash");
		var gecis = new GameObject("sahnegec").AddComponent<sahnegec>();
		// Both fields are set before Engine.Run, so the script's first Start already sees them.
		gecis.beklemesure = 2;
		gecis.sahneadi = "Oyun";
		Engine.Run(0.1f);
	}

	public static karakterMotor Game()
	{
		// LoadLevel destroys every object that is not kept, so it has to run before any of the new
		// objects are made.
		Application.LoadLevel("Oyun");
		var player = new GameObject("Player");
		// The world position is set directly because a child does not follow its parent here. With
		// the player at the origin, konum sits one unit along +z.
		new GameObject("konum") { transform = { parent = player.transform, position = new Vector3(0, 0, 1) } };
		var m = player.AddComponent<karakterMotor>();
		// No field is pointed at this object, yet anahtari.GetComponent<Image>() is read later,
		// and this is the only Image in the scene.
		new GameObject("anahtarSprite").AddComponent<Image>();
		m.kapiacsor = Hidden("kapiacsor");
		m.soru = Hidden("soru");
		m.yenildimenu = Hidden("yenildimenu");
		m.kazandimenu = Hidden("kazandimenu");
		m.alarmmenu = Hidden("alarmmenu");
		m.scarry = Hidden("scarry");
		// kapatac hides its own object after a delay. The scare test expects scarry to be gone
		// about a second after the trigger.
		m.scarry.AddComponent<kapatac>();
		m.cevaptext = Label("cevaptext");
		m.skor = Label("skor");
		m.enyuksekskor = Label("enyuksekskor");
		m.kapatilacakobjeler = new[] { new GameObject("joystick"), new GameObject("sayac") };
		m.komplekapanacaklar = new[] { new GameObject("isik1"), new GameObject("isik2") };
		m.bosa = new Sprite { name = "bos anahtar" };
		m.dolua = new Sprite { name = "dolu anahtar" };
		m.alarmses = player.AddComponent<AudioSource>();
		// alarmses starts disabled. The alarm test expects it to be enabled after the blinking and
		// disabled again by alarmkapat.
		m.alarmses.enabled = false;
		m.korkuses = player.AddComponent<AudioSource>();
		m.olumses = player.AddComponent<AudioSource>();
		// Enter finds each trigger by name and sends its Collider, so every trigger needs one.
		// Find skips inactive objects, so a trigger that has been deactivated or destroyed cannot
		// be entered again.
		foreach (var (name, tag) in new[] { ("kapi1", "KAPI"), ("kapi2", "KAPI"), ("anahtar", "Anahtar"), ("soruyeri", "soru"), ("korkuyeri", "scarry") })
			new GameObject(name) { tag = tag }.AddComponent<Collider>();
		var zombie = new GameObject("zombi") { transform = { position = new Vector3(0, 0, 10) } };
		zombie.AddComponent<NavMeshAgent>();
		zombie.AddComponent<Animator>();
		zombie.AddComponent<zombieAI>();
		// The ad tests expect the first object with QuariTorStatic to survive scene loads and any
		// later one to destroy itself.
		Ads("oyun").gameObject.AddComponent<QuariTorStatic>();
		var analytics = new GameObject("Analytics");
		analytics.AddComponent<Analytics>();
		analytics.AddComponent<StatikAnalytics>();
		new GameObject("Ball").AddComponent<Ball>();
		Engine.Run(0.1f);
		return m;
	}

	/// <summary>
	/// Inactive from the start, so GameObject.Find cannot see it until a script activates it.
	/// </summary>
	static GameObject Hidden(string name) => new GameObject(name) { active = false };

	/// <summary>
	/// Returns the GameObject rather than the Text, because the player's fields hold GameObjects
	/// and callers read GetComponent&lt;Text&gt;().text.
	/// </summary>
	static GameObject Label(string name) => new GameObject(name).AddComponent<Text>().gameObject;

	// Reports that the player walks into the named trigger.
	public static void Enter(string name) => GameObject.Find("Player").SendMessage("OnTriggerEnter", GameObject.Find(name).GetComponent<Collider>());

	public static QuariTor Ads(string gameName)
	{
		if (!serverStarted)
		{
			// The proxy setting is process-wide, so it also applies to every later HttpClient.
			AdsConfigServer.Start(AdsConfigPort, AdModes);
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + AdsConfigPort);
			serverStarted = true;
		}
		var q = new GameObject("QuariTor").AddComponent<QuariTor>();
		// The ad classes log the unit id they show, and AdTests compare against these exact
		// strings.
		q.AdmobTamKey = "ca-app-pub-tam";
		q.UnityGameId = "oyun-unity";
		q.GameName = gameName;
		q.BaslangicReklam = true;
		return q;
	}

	// The menu's button loads the touch examples; returns its cubes, on layers 8, 9 and 10.
	public static GameObject[] Touch()
	{
		// The scene change happens before the cubes exist, so it does not destroy them.
		new GameObject("menu").AddComponent<LoadExamples>().LoadExample("Touch");
		var cubes = new GameObject[3];
		for (int i = 0; i < 3; i++)
			cubes[i] = new GameObject("Cube") { layer = 8 + i, transform = { position = new Vector3(i, 0, 5) } }.AddComponent<Renderer>().gameObject;
		new GameObject("Sphere").AddComponent<Renderer>();
		var ui = new GameObject("ui");
		ui.AddComponent<MultiLayerUI>();
		ui.AddComponent<LoadExamples>();
		ui.AddComponent<CubeSelect>();
		var marker = new GameObject("marker");
		marker.AddComponent<FingerTouch>();
		// The marker is a template: a tap on nothing clones it as marker(Clone) at the tap point.
		ui.AddComponent<MutliFingersScreenTouch>().touchGameObject = marker;
		Engine.Run(0.1f);
		return cubes;
	}
}
