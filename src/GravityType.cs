using UnityEngine;

/// <summary>
/// Names gravity directions; None is first, so it is the default value.
/// </summary>
public enum GravityType {
	None, 
	Up, 
	Down, 
	Left, 
	Right
}
