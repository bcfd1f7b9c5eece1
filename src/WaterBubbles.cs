/*
 * Switches this object's legacy particle emitter by Blackbox's camera blur value. Start turns
 * emission off, and each frame Update turns it on when Blackbox.getUniCameraBlur() is nonzero and
 * off when it is zero.
 */
using UnityEngine;

/// <summary>
/// Water bubbles.
/// </summary>
/// <remarks>
/// Bubbles that appear under the water surface, when spectre is under water.
/// </remarks>
[System.Serializable]
public class WaterBubbles : MonoBehaviour
{
	/// <summary>
	/// Use this for initialization.
	/// </summary>
	/// <remarks>
	/// Disables pragicle effects.
	/// </remarks>
	public virtual void  Start (){
		// Starts silent, so nothing is emitted before the first blur check.
		particleEmitter.emit = false;
	}
	
	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	/// <remarks>
	/// Enables pragicle effects if Blackbox.getUniCameraBlur is enabled, otherwise the effect is disabled.
	/// </remarks>
	public virtual void  Update (){
		if(Blackbox.getUniCameraBlur() != 0){
			particleEmitter.emit = true;
		}
		
		if(Blackbox.getUniCameraBlur() == 0){
			particleEmitter.emit = false;
		}
		
	}
}
