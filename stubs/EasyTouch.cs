// Stand-in for the EasyTouch input library, from what the scripts call. There is no touch screen: the host
// reports a tap with EasyTouch.Tap, naming what its ray hits, and no gesture but touch start and tap is raised.
using System;
using UnityEngine;

public class Gesture
{
	public int fingerIndex;
	public Vector2 position;
	public GameObject pickedObject;

	// The camera stands at the origin looking along +z, a world unit to a screen unit.
	public Vector3 GetTouchToWorldPoint(float z) => new(position.x, position.y, z);
}

public static class EasyTouch
{
	static bool autoSelect = true, autoUpdatePickedObject;
	static LayerMask pickableLayers = -1;

	public static event Action<Gesture> On_TouchStart, On_SimpleTap;

	public static void SetEnableAutoSelect(bool enable) => autoSelect = enable;
	public static void SetAutoUpdatePickedObject(bool value) => autoUpdatePickedObject = value;
	public static bool GetAutoUpdatePickedObject() => autoUpdatePickedObject;
	public static LayerMask Get3DPickableLayer() => pickableLayers;
	public static void Set3DPickableLayer(LayerMask mask) => pickableLayers = mask;

	public static void Tap(int fingerIndex, Vector2 position, GameObject under)
	{
		bool picked = autoSelect && under != null && (pickableLayers & 1 << under.layer) != 0;
		var gesture = new Gesture { fingerIndex = fingerIndex, position = position, pickedObject = picked ? under : null };
		On_TouchStart?.Invoke(gesture);
		On_SimpleTap?.Invoke(gesture);
	}
}
