using UnityEngine;

/// <summary>
/// Sits on the touch marker and keeps the index of the finger that spawned it.
/// </summary>
public class FingerTouch : MonoBehaviour {

	public int fingerId;

	public void InitTouch(int ind){
		fingerId = ind;
	}
}
