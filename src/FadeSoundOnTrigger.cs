/*
 * Makes its box collider a trigger, and when a block with a sound controller enters, fades that
 * block's sound out.
 */
using UnityEngine;

public class FadeSoundOnTrigger : MonoBehaviour {
	void Awake(){
		GetComponent<BoxCollider2D>().isTrigger = true;
	}
	
	public void OnTriggerEnter2D(Collider2D collision){
		if (collision.GetComponent<Block>() && collision.GetComponentInChildren<BlockSoundController>())
		{
			StartCoroutine(collision.GetComponentInChildren<BlockSoundController>().FadeOutSound());
		}
	}
}
