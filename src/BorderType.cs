using UnityEngine;

/// <summary>
/// Names the four sides plus general border and trail values.
/// </summary>
public enum BorderType {
	Top,
	Bottom,
	Left,
	Right,
	Border,
	Trail
}
