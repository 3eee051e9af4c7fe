/*
 * Tracks the player's state through one level: keys, doors opened, trigger pickups, a final
 * numeric answer and the time taken. One key is held at a time (anahtarvarmi starts true). A
 * trigger tagged KAPI shows the open-door prompt only while a key is held, and Kapiacolumlu then
 * destroys that door, spends the key and adds one to kactaneanahtar. UI buttons append digits
 * through bittisorucevap, and cevabıkontrolet wins the level when the typed number equals that
 * count and loses it otherwise. hareketediyormu is set by hareketetti and durdu and read every
 * frame by zombieAI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class karakterMotor : MonoBehaviour 
{
	public GameObject anahtari;
	public GameObject kapiacsor;
	public GameObject sonkapi;
	public GameObject soru;
	public GameObject yenildimenu;
	public GameObject kazandimenu;
	public GameObject cevaptext;
	public GameObject alarmmenu;
	public GameObject scarry;
	public GameObject skor;
	public GameObject enyuksekskor;
	public GameObject[] kapatilacakobjeler;
	public GameObject[] komplekapanacaklar;
	public Sprite bosa;
	public Sprite dolua;
	public int kactaneanahtar;
	/// <summary>
	/// Starts as null; string concatenation treats null as empty, so the first digit 3 gives "3".
	/// </summary>
	string cevabim;
	/// <summary>
	/// Seconds since the component started updating; Update keeps adding after a win or death.
	/// </summary>
	float skorum;
	public bool hareketediyormu;
	public bool oldum;
	public AudioSource alarmses;
	public AudioSource korkuses;
	public AudioSource olumses;
	bool anahtarvarmi= true;

	void Start(){
		anahtari=GameObject.Find ("anahtarSprite");
		anahtarvarmi=true;
		kactaneanahtar=0;
	}
	void Update(){
		if (oldum) {
			// Keeps the x and y angles and tips the player over to 90 degrees around z.
			Quaternion target =Quaternion.Euler (transform.eulerAngles.x, transform.eulerAngles.y, 90);
			transform.rotation =Quaternion.Lerp(transform.rotation,target,0.06f);
		}
		skorum += Time.deltaTime;
	}
	public void ol(){
		oldum = true;
		yenildimenu.active = true;
		for (int i = 0; i < kapatilacakobjeler.Length; i++) {
			kapatilacakobjeler [i].active = false;
		}
		olumses.Play ();
	}
	public void alarmver(){
		StartCoroutine(efekt());
	}
	/// <summary>
	/// Three cycles, each hiding komplekapanacaklar for 0.4 s and then showing them for 0.2 s; the
	/// alarm switches on in the third cycle, about 1.6 s after the start.
	/// </summary>
	IEnumerator efekt(){
		int i=0;
		while (i<3) {
			for (int j = 0; j < komplekapanacaklar.Length; j++) {
				komplekapanacaklar [j].active = false;
			}
			yield return new WaitForSeconds(0.4f);
			for (int j = 0; j < komplekapanacaklar.Length; j++) {
				komplekapanacaklar [j].active = true;
				// This check sits inside the loop over komplekapanacaklar, so with an empty array
				// the alarm is never switched on.
				if (i==2) {
					alarmses.enabled=true;
					alarmmenu.active=true;
				}
			}
			yield return new WaitForSeconds(0.2f);
			i++;
		}
	}
	public void alarmkapat(){
		alarmses.enabled = false;
		alarmmenu.active = false;
	}
	
	public void Kapiacolumlu(){
		// Guarded by the key flag, so further presses count nothing until a new key is picked up.
		if (anahtarvarmi) {
			kactaneanahtar=kactaneanahtar+1;
			anahtarvarmi=false;
			Destroy (sonkapi);
			anahtari.GetComponent<Image>().sprite =bosa;
			kapiacsor.active=false;
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "KAPI" && anahtarvarmi==true) {
			// Only the most recently entered door is remembered, and that is the one Kapiacolumlu
			// destroys.
			sonkapi=other.gameObject;
			kapiacsor.active=true;
		}
		// Picking up a key while already holding one leaves the door count unchanged.
		if (other.gameObject.tag == "Anahtar") {
			Destroy(other.gameObject);
			anahtarvarmi=true;
			anahtari.GetComponent<Image>().sprite =dolua;		
		}
		if (other.gameObject.tag == "soru") {
			soru.active=true;
		}
		if (other.gameObject.tag=="scarry"){
			scarry.active=true;
			scarry.GetComponent<kapatac>().kendinikapat (1);
			korkuses.Play();
			// Destroying the trigger object means each scare plays only once.
			Destroy(other.gameObject);
		}
	}
	public void bittisorucevap(int s){
		// Digits pile up in order: presses of 1 then 2 give "12".
		cevabim =cevabim+s;
		cevaptext.GetComponent<Text>().text=cevabim;
	}
	public void cevabısil(){
		cevabim =string.Empty;
		cevaptext.GetComponent<Text>().text=cevabim;
	}
	public void cevabıkontrolet(){
		int cevapnum=0;
		// An empty or too long answer cannot be read, and counts as wrong.
		cevapnum = int.TryParse (cevabim, out cevapnum) ? cevapnum : -1;
		if (kactaneanahtar==cevapnum) {
			// The stored value is an int (0 when the key is missing) and the larger time is kept:
			// 45.7 s against a stored 40 saves 45.
			if (skorum>PlayerPrefs.GetInt ("enskor")) {
				PlayerPrefs.SetInt("enskor",(int)skorum);
			}
			// A dil value of 1 selects one set of labels; any other value selects the other.
			if (PlayerPrefs.GetInt ("dil") == 1) {
				skor.GetComponent<Text> ().text = "Skor : " + (int)skorum + " SANIYE";
				enyuksekskor.GetComponent<Text> ().text = "EN YUKSEK SKOR : " + PlayerPrefs.GetInt ("enskor") + " SANIYE";
			} else {
				skor.GetComponent<Text> ().text = "Score : " + (int)skorum+ " SECOND";
				enyuksekskor.GetComponent<Text> ().text = "BEST SCORE : " + PlayerPrefs.GetInt ("enskor") + " SECOND";  
			}
			kazandimenu.active=true;
			soru.active=false;
			for (int i = 0; i < kapatilacakobjeler.Length; i++) {
				kapatilacakobjeler [i].active = false;
			}
		} else {
			soru.active=false;
			yenildimenu.active=true;
			for (int i = 0; i < kapatilacakobjeler.Length; i++) {
				kapatilacakobjeler [i].active = false;
			}
		}
	}
	public void hareketetti(){
		hareketediyormu=true;
	}
	public void durdu(){
		hareketediyormu=false;
	}
}
