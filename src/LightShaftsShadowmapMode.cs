/*
 * Two-value enum with explicit numbers 0 and 1 for the shadowmap mode.
 */
using UnityEngine;


public enum LightShaftsShadowmapMode
{
	Dynamic = 0,
	
	Static = 1,
}
