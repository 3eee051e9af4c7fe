/*
 * Moves a NavMeshAgent enemy relative to the object named "Player". While
 * karakterMotor.hareketediyormu is true, it chases the player and, within 2.2 units, starts a
 * single attack that calls ol on the player after one second. Otherwise it walks to the player's
 * child object "konum" and stops its walk animation within 2.73 units of the player. Each frame it
 * turns to face the player's x and z position.
 */
using UnityEngine;
using System.Collections;

public class zombieAI : MonoBehaviour {
	GameObject oyuncu;
	GameObject onkonum;
	NavMeshAgent navmesh;
	Animator anim;
	/// <summary>
	/// Cleared by the first attack and never set again, so each zombie attacks at most once.
	/// </summary>
	bool izin = true;
	
	void Start(){
		oyuncu = GameObject.Find ("Player");
		onkonum = oyuncu.transform.FindChild ("konum").gameObject;
		navmesh = GetComponent<NavMeshAgent> ();
		anim = GetComponent<Animator> ();
		
	}
	
	void Update () {
		if (oyuncu.GetComponent<karakterMotor>().hareketediyormu) {
			navmesh.SetDestination(oyuncu.transform.position);
			anim.SetBool("yuruyor",true);
			Vector2 p1=new Vector2(oyuncu.transform.position.x,oyuncu.transform.position.z);
			// The target uses height 0, so the facing stays level only while the zombie itself
			// stands at y 0.
			transform.LookAt(new Vector3(p1.x,0,p1.y));
			float distance = Vector3.Distance(this.gameObject.transform.position, oyuncu.gameObject.transform.position);
			if ((distance<2.2)){
				anim.SetBool("yuruyor",false);
				// Only the first frame within range starts the attack, so ol is called once.
				if (izin) {
					anim.SetBool("saldiriyor",true);
					izin=false;
					StartCoroutine(saldir());
				}
			}
		}
		else{
			float distance = Vector3.Distance(this.gameObject.transform.position, oyuncu.gameObject.transform.position);
			navmesh.SetDestination (onkonum.transform.position);
			if (distance<2.73) {
				anim.SetBool("yuruyor",false);
			}else{
				anim.SetBool("yuruyor",true);
			}	
			Vector2 p1=new Vector2(oyuncu.transform.position.x,oyuncu.transform.position.z);
			transform.LookAt(new Vector3(p1.x,0,p1.y));
		}
	}
	IEnumerator saldir(){
		yield return new WaitForSeconds(1f);
		anim.SetBool("yuruyor",false);
		anim.SetBool("saldiriyor",false);
		oyuncu.GetComponent<karakterMotor> ().ol ();
	}
}
