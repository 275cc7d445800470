/*
 * While the game is Playing, destroys any block that enters this trigger, first reporting green or
 * red (including clickable red) blocks to GameplayManger; other types are removed without a
 * report.
 */
using UnityEngine;

public class BorderCollider : MonoBehaviour {
	public BorderType BorderType;
	public void OnTriggerEnter2D(Collider2D collision)
	{
		if (GameplayManger.Instance.gameState == GameState.Playing && collision.GetComponent<Block>())
		{
			Block block = collision.GetComponent<Block>();
			switch (block.BlockType)
			{
				case BlockType.Green:
				GameplayManger.Instance.OnDestroyGreenBlock();
				break;
				case BlockType.Red:
				case BlockType.Red_Clickable:
				GameplayManger.Instance.OnDestroyRedBlock();
				break;
			}
			Destroy(block.gameObject);
		}
	}
}
