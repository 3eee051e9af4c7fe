using UnityEngine;
using System.Collections;

/// <summary>
/// Hides its own GameObject once the given seconds have passed.
/// </summary>
public class kapatac : MonoBehaviour {

	public void kendinikapat(float sure){
		StartCoroutine (bekleKapat (sure));
	}
	IEnumerator bekleKapat(float sure){
		yield return new WaitForSeconds(sure);
		gameObject.active = false;
	}
}
