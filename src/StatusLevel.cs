/*
 * Names a level's progress state: not completed, complete, or locked.
 */
using UnityEngine;

public enum StatusLevel{
	NotCompleted,
	Complete,
	Locked
}
