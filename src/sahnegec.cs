/*
 * Waits beklemesure seconds after the object starts, then loads the scene named sahneadi.
 */
using UnityEngine;
using System.Collections;

public class sahnegec : MonoBehaviour {
	public float beklemesure;
	public string sahneadi = string.Empty;

	void Start () {
		StartCoroutine (beklegec ());
	}
	IEnumerator beklegec(){
		yield return new WaitForSeconds(beklemesure);
		Application.LoadLevel (sahneadi);
	}
	void Update () {
	
	}
}
