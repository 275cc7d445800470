/*
 * Debug keys: releasing A adds 999 score, and releasing K opens the finish dialog.
 */
using UnityEngine;

public class CheatCodeScript : MonoBehaviour {
	void Update () {
		if (Input.GetKeyUp(KeyCode.A))
		{
			ScoreManager.AddScore(999);
		}
		if (Input.GetKeyUp(KeyCode.K))
		{
			GameplayManger.Instance.OpenFinishDialog();
		}
	}
}
