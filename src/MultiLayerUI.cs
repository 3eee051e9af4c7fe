/*
 * Public toggle handlers that forward booleans to EasyTouch. Two switch auto-select and
 * auto-updating of the picked object. Three add or remove layer bits 8, 9 and 10 in the 3D
 * pickable mask, reading the current mask first so other bits keep their values.
 */
using UnityEngine;

/// <summary>
/// Update EasyTouch parameters in order to control the pick
/// </summary>
public class MultiLayerUI : MonoBehaviour {

	public void SetAutoSelect(bool value){
		EasyTouch.SetEnableAutoSelect( value );
	}
	
	public void SetAutoUpdate( bool value){
		EasyTouch.SetAutoUpdatePickedObject( value ) ;
	}
	
	public void Layer1( bool value){
		LayerMask mask = EasyTouch.Get3DPickableLayer();
		
		if (value==true)
			mask |=1<<8;
		else
		{
			// The two complements clear only bit 8: ~(~mask | bit) equals mask & ~bit, so 0x300
			// becomes 0x200.
			mask = ~ mask;
			mask = ~ (mask | 1<<8);
		}
		
		EasyTouch.Set3DPickableLayer( mask ) ;
	}
	
	public void Layer2(bool value){
		LayerMask mask = EasyTouch.Get3DPickableLayer();
		
		if (value==true)
			mask |=1<<9;
		else
		{
			mask = ~ mask;
			mask = ~ (mask |1<<9);
		}
		
		EasyTouch.Set3DPickableLayer( mask ) ;
	}
	
	public void Layer3(bool value){
		LayerMask mask = EasyTouch.Get3DPickableLayer();
		
		if (value==true)
			mask |=1<<10;
		else
		{
			mask = ~ mask;
			mask = ~ (mask |1<<10);
		}
		
		EasyTouch.Set3DPickableLayer( mask ) ;
	}
	
}
