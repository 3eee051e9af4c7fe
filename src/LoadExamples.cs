using UnityEngine;

/// <summary>
/// This component is associated to bouton's menu for load the demo scenes
/// You can call this component without the dem's package.
/// </summary>

public class LoadExamples : MonoBehaviour {

	public void LoadExample( string level){
		// level is a scene name, and the loaded scene replaces the current one.
		Application.LoadLevel( level);
	}
}
