/*
 * Shows full-screen ads from Google Mobile Ads interstitials and Unity Ads through one persistent
 * instance. Start keeps the first copy across scene loads, creates the interstitial, initializes
 * Unity Ads and requests the first interstitial. Each AdClosed event requests a new one.
 * TamSayfaReklam asks a remote server for a mode, and the coroutine polls every 0.4 seconds until
 * the chosen network is ready before showing it. In mixed modes the PlayerPrefs key "reklam" flips
 * between 0 and 1 to rotate networks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class QuariTor: MonoBehaviour {

	private InterstitialAd reklamObjesi;
	public string AdmobTamKey;
	public string UnityGameId;
	public string GameName;
	/// <summary>
	/// When set, Start calls TamSayfaReklam once at the end of setup.
	/// </summary>
	public bool BaslangicReklam;

	static Dictionary<string, int> al;

	void Start () {

		// The first instance registers itself and survives scene loads; later copies destroy their
		// GameObject and stop there.
		if(QuariTorStatic.QuariTor==null){
			QuariTorStatic.QuariTor = gameObject.GetComponent<QuariTor>();
			GameObject.DontDestroyOnLoad(gameObject);
		}else{
			Destroy(gameObject);
			return;
		}


		reklamObjesi = new InterstitialAd (AdmobTamKey);
		Advertisement.Initialize(UnityGameId);
		// Subscribing before the first load means each closed interstitial starts a fresh request,
		// so one can be ready for the next call.
		reklamObjesi.AdClosed += new System.EventHandler<System.EventArgs>(this.YeniReklamAl);
		YeniReklamAl(null,null);


		if (BaslangicReklam) {
			TamSayfaReklam ();
		}

	}
	

	void Update () {
	
	}

	public void TamSayfaReklam(){

		StartCoroutine (ReklamiGoster ());

	}
	/// <summary>
	/// Posts komut=Ads with GameName as id and waits for the reply. It then switches on the reply
	/// text, and any text other than "0" to "6" shows nothing.
	/// </summary>
	IEnumerator ReklamiGoster(){


		WWWForm formd = new WWWForm();
		formd.AddField( "komut", "Ads");
		formd.AddField("id", "" + GameName);

		string urld = "http://www.ads-config.example/QuariTor.php" ;

		WWW w = new WWW (urld,formd);

		yield return w;

		Debug.Log (w.text);

		switch(w.text){


		case "0":
			Debug.Log("Sadece admob");
			// Polls with no time limit until the interstitial has loaded.
			while(!reklamObjesi.IsLoaded())
				yield return new WaitForSeconds(.4f);
			reklamObjesi.Show();
			// Starts loading the next interstitial right after showing one.
			YeniReklamAl(null,null);
			break;

		case "1":
			Debug.Log("Sadece Unity kısa");
			// The loop keeps waiting until Unity Ads reports both initialized and ready.
			while(!Advertisement.IsReady()||!Advertisement.isInitialized)
				yield return new WaitForSeconds(.4f);
			Advertisement.Show("defaultZone");
			break;
		
		case "2":
			Debug.Log("admob ve unity kısa");
			// Mode 2 alternates networks: "reklam" at 1 shows the interstitial and sets 0, and any
			// other value shows Unity Ads and sets 1. GetInt returns 0 for an absent key, so the
			// first call shows Unity Ads.
			if(PlayerPrefs.GetInt("reklam")==1){
				while(!reklamObjesi.IsLoaded())
					yield return new WaitForSeconds(.4f);
				reklamObjesi.Show();
				PlayerPrefs.SetInt("reklam",0);
				YeniReklamAl(null,null);
			}else{
				while(!Advertisement.IsReady()||!Advertisement.isInitialized)
					yield return new WaitForSeconds(.4f);
				Advertisement.Show("defaultZone");
				PlayerPrefs.SetInt("reklam",1);
			}
			break;

		case "3":
			Debug.Log("unity kısa ve admob");
			// Mirror of mode 2: "reklam" at 1 picks Unity Ads, otherwise the interstitial.
			if(PlayerPrefs.GetInt("reklam")==1){
				while(!Advertisement.IsReady()||!Advertisement.isInitialized)
					yield return new WaitForSeconds(.4f);
				Advertisement.Show("defaultZone");
				PlayerPrefs.SetInt("reklam",0);
			}else{
				while(!reklamObjesi.IsLoaded())
					yield return new WaitForSeconds(.4f);
				reklamObjesi.Show();
				YeniReklamAl(null,null);
				PlayerPrefs.SetInt("reklam",1);
			}
			break;

		case "4":
			Debug.Log("Sadece Unity Uzun");
			while(!Advertisement.IsReady()||!Advertisement.isInitialized)
				yield return new WaitForSeconds(.4f);
			// Modes 4 to 6 use the rewardedVideoZone placement instead of defaultZone.
			Advertisement.Show("rewardedVideoZone");
			break;

		case "5":
			Debug.Log("admob ve unity uzun");
			if(PlayerPrefs.GetInt("reklam")==1){
				while(!reklamObjesi.IsLoaded())
					yield return new WaitForSeconds(.4f);
				reklamObjesi.Show();
				PlayerPrefs.SetInt("reklam",0);
				YeniReklamAl(null,null);
			}else{
				while(!Advertisement.IsReady()||!Advertisement.isInitialized)
					yield return new WaitForSeconds(.4f);
				Advertisement.Show("rewardedVideoZone");
				PlayerPrefs.SetInt("reklam",1);
			}
			break;

		case "6":
			Debug.Log("unity uzun ve admob");
			if(PlayerPrefs.GetInt("reklam")==1){
				while(!Advertisement.IsReady()||!Advertisement.isInitialized)
					yield return new WaitForSeconds(.4f);
				Advertisement.Show("rewardedVideoZone");
				PlayerPrefs.SetInt("reklam",0);
			}else{
				while(!reklamObjesi.IsLoaded())
					yield return new WaitForSeconds(.4f);
				reklamObjesi.Show();
				YeniReklamAl(null,null);
				PlayerPrefs.SetInt("reklam",1);
			}
			break;

		}
	}
	/// <summary>
	/// The EventHandler signature lets this serve as the AdClosed handler. Start and the coroutine
	/// call it directly with nulls because the arguments are unused.
	/// </summary>
	public void YeniReklamAl(object sender, System.EventArgs args){
		AdRequest istek = new AdRequest.Builder().Build();
		reklamObjesi.LoadAd(istek);
	}
}
