/*
 * Highlights a tapped object named "Cube" in red while subscribed to EasyTouch's simple-tap event.
 * The previously highlighted cube is first restored to a fixed color, then the new one is
 * recolored and stored in cube.
 */
using UnityEngine;

[AddComponentMenu("EasyTouch/Example/Cube Select")]
public class CubeSelect : MonoBehaviour {
	
	GameObject cube;
	
	#region monobehaviour callbacks
	
	void OnEnable(){
		EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	
	void OnDestroy(){
		EasyTouch.On_SimpleTap -= On_SimpleTap;
	}

	// Use this for initialization
	void Start () {
		cube = null;
	}
	#endregion

	#region events methods
	private void On_SimpleTap(Gesture gesture){
		if (gesture.pickedObject != null){
		
			if (gesture.pickedObject.name=="Cube"){
				ResetColor();
				cube= gesture.pickedObject;
				cube.GetComponent<Renderer>().material.color  = Color.red;
			}
		}
	}
	#endregion
	
	#region private methods
	/// <summary>
	/// Does nothing until a cube has been tapped, since Start leaves cube null.
	/// </summary>
	void ResetColor(){
		if (cube !=null){
			cube.GetComponent<Renderer>().material.color = new Color(60/255f,143/255f,201/255f,255/255f);
		}
	}
	#endregion
}
