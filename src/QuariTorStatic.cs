using UnityEngine;

public class QuariTorStatic : MonoBehaviour {

	/// <summary>
	/// Holds the surviving QuariTor and stays null until its Start runs.
	/// </summary>
	public static QuariTor QuariTor;

	void Start () {
	}
	

	void Update () {
	
	}
}
