/*
 * Checks the touch example scripts through EasyTouch.Tap, which reports a tap on a given object or
 * on nothing. Each test rebuilds the scene with Scenes.Touch. EasyTouch's settings are static, so
 * a test that turns off a layer or auto-select turns it back on.
 */
using UnityEngine;
using Xunit;

public class TouchTests
{
	/// <summary>
	/// The colour a deselected cube is expected to return to, with 0 to 255 values divided down to
	/// the 0 to 1 range.
	/// </summary>
	static readonly Color Blue = new(60 / 255f, 143 / 255f, 201 / 255f, 1);

	static Color ColorOf(GameObject g) => g.GetComponent<Renderer>().material.color;

	[Fact]
	public void TappedCubeTurnsRedAndThePreviousOneBlue()
	{
		var cubes = Scenes.Touch();
		EasyTouch.Tap(0, default, cubes[0]);
		Assert.Equal(Color.red, ColorOf(cubes[0]));
		EasyTouch.Tap(0, default, cubes[1]);
		Assert.Equal(Color.red, ColorOf(cubes[1]));
		Assert.Equal(Blue, ColorOf(cubes[0]));
		var sphere = GameObject.Find("Sphere");
		EasyTouch.Tap(0, default, sphere);
		EasyTouch.Tap(0, default, null);
		// A tap on the sphere leaves it unchanged, and a tap on nothing keeps cubes[1] red.
		Assert.Equal(default, ColorOf(sphere));
		Assert.Equal(Color.red, ColorOf(cubes[1]));
	}

	[Fact]
	public void LayersAndAutoSelectControlPicking()
	{
		var cubes = Scenes.Touch();
		var ui = GameObject.Find("ui").GetComponent<MultiLayerUI>();
		ui.Layer1(false);
		EasyTouch.Tap(0, default, cubes[0]);
		Assert.Equal(default, ColorOf(cubes[0]));
		ui.Layer2(false);
		ui.Layer3(false);
		// Turning off all three toggles clears bits 8, 9 and 10 from the all-ones mask, giving ~(7
		// << 8), that is ~0x700.
		Assert.Equal(~(7 << 8), (int)EasyTouch.Get3DPickableLayer());
		ui.Layer1(true);
		ui.Layer2(true);
		ui.Layer3(true);
		Assert.Equal(-1, (int)EasyTouch.Get3DPickableLayer());
		EasyTouch.Tap(0, default, cubes[0]);
		Assert.Equal(Color.red, ColorOf(cubes[0]));
		ui.SetAutoSelect(false);
		EasyTouch.Tap(0, default, cubes[1]);
		ui.SetAutoSelect(true);
		// With auto-select off, Tap passes no picked object, so cubes[1] keeps the default colour.
		Assert.Equal(default, ColorOf(cubes[1]));
		ui.SetAutoUpdate(true);
		Assert.True(EasyTouch.GetAutoUpdatePickedObject());
	}

	[Fact]
	public void TouchOnEmptySpaceSpawnsAMarker()
	{
		var cubes = Scenes.Touch();
		EasyTouch.Tap(0, default, cubes[2]);
		Assert.Null(GameObject.Find("marker(Clone)"));
		EasyTouch.Tap(3, new Vector2(40, 60), null);
		var marker = GameObject.Find("marker(Clone)");
		// The clone takes the tap's x and y at depth 5, the cubes' depth, and keeps finger index
		// 3.
		Assert.Equal(new Vector3(40, 60, 5), marker.transform.position);
		Assert.Equal(3, marker.GetComponent<FingerTouch>().fingerId);
	}

	[Fact]
	public void LoadExampleReplacesTheSceneButKeepsKeptObjects()
	{
		Scenes.Touch();
		var kept = new GameObject("kept");
		GameObject.DontDestroyOnLoad(kept);
		GameObject.Find("ui").GetComponent<LoadExamples>().LoadExample("Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Cube"));
		Assert.Same(kept, GameObject.Find("kept"));
		UnityEngine.Object.Destroy(kept);
	}
}
