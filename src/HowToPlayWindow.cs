/*
 * Serializable pair linking a zero-based level number to a window object.
 */
using UnityEngine;

[System.Serializable]
public struct HowToPlayWindow {
	[Tooltip("Нумерация начинается с 0")]
	public int levelNumber;
	public GameObject window;
}
