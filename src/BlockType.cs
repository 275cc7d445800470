/*
 * Names the block kinds, including a clickable red variant and a hole.
 */
using UnityEngine;

public enum BlockType {
	Blue,
	Green,
	Red,
	Red_Clickable,
	Hole
}
