/*
 * Spawns a copy of touchGameObject for each touch that starts over nothing pickable, placed 5
 * units into the world from the touch point, and hands it the finger index.
 */
using UnityEngine;

[AddComponentMenu("EasyTouch/Example/Mutli Fingers Screen Touch")]
public class MutliFingersScreenTouch : MonoBehaviour {

	public GameObject touchGameObject;
	
	#region monobehaviour callbacks

	void OnEnable(){
		EasyTouch.On_TouchStart += On_TouchStart;
	}
	
	void OnDestroy(){
		EasyTouch.On_TouchStart -= On_TouchStart;
	}
	#endregion

	
	#region events
	private void On_TouchStart(Gesture gesture){
		if (gesture.pickedObject == null){
			Vector3 position = gesture.GetTouchToWorldPoint(5);
			GameObject g = Instantiate( touchGameObject, position, Quaternion.identity) as GameObject;
			// The prefab needs a FingerTouch component, or GetComponent returns null here.
			g.GetComponent<FingerTouch>().InitTouch(gesture.fingerIndex);
		}
	}
	#endregion

}
