using UnityEngine;

/// <summary>
/// Names a decor item's state: active, not active, or locked.
/// </summary>
public enum StatusDecor{
	Active,
	NotActive,
	Locked
}
