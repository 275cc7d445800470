/*
 * Drives a block's Animator from its physics. Each frame it sets Falling from the speed along the
 * gravity axis, and while the block is slow it fires Blink at random unless it is already
 * blinking. Pressing and releasing the mouse toggles IsTargetHover. Awake reads the gravity
 * direction from the Block on the same object.
 */
using UnityEngine;

public class BlockAnimationController : MonoBehaviour {
	Animator blockAnimator;
	public float percentOfBlinking = 5;
	float extentsColliderSizeY;
	public float distanceGroundSphere = 0.18f;
	Rigidbody2D rigidbody2D;
	bool isGround;

	Vector3 directionCheckingGround = Vector3.down;
	GravityType gravityTypeBlock;

	void Awake(){
		rigidbody2D = GetComponent<Rigidbody2D>();
		blockAnimator = GetComponentInChildren<Animator>();
		gravityTypeBlock = GetComponent<Block>().GravityType;
		// The ground-check direction follows gravity; None keeps the default, down.
		switch(gravityTypeBlock)
		{
			case GravityType.None:
				break;
			case GravityType.Up:
				directionCheckingGround = Vector3.up;
				break;
			case GravityType.Down:
				directionCheckingGround = Vector3.down;
				break;
			case GravityType.Left:
				directionCheckingGround = Vector3.left;
				break;
			case GravityType.Right:
				directionCheckingGround = Vector3.right;
				break;
		}

		if (GetComponent<BoxCollider2D>())
		{
			extentsColliderSizeY = GetComponent<BoxCollider2D>().bounds.extents.y;
		}
		else if(GetComponent<CircleCollider2D>())
		{
			extentsColliderSizeY = GetComponent<CircleCollider2D>().bounds.min.y;
		}
		else
		{
			extentsColliderSizeY = 1;
		}
	}
	public void OnMouseUp()
	{
		if (blockAnimator != null)
			blockAnimator.SetBool("IsTargetHover",false);
	}
	
	public void OnMouseDown()
	{
		if (blockAnimator != null)
			blockAnimator.SetBool("IsTargetHover",true);
	}
	// Update is called once per frame
	void Update () {
		if (blockAnimator != null)
		{
			// IsNotFalling is true while speed along the gravity axis is under 2.5. So this branch
			// covers slow or resting blocks: Falling is cleared and a blink may fire.
			if(IsNotFalling())
			{
				blockAnimator.SetBool("Falling",false);
				// Random.value runs from 0 to 1, so rand runs from 0 to 100, and the default of 5
				// gives about a 5 percent chance each frame.
				float rand = Random.value * 100;
				if (rand < percentOfBlinking)
				{
					if (!blockAnimator.GetCurrentAnimatorStateInfo(0).IsName("BaseLayer.Blinking"))
					{
						blockAnimator.SetTrigger("Blink");
					}
				}
			}
			else
			{
				blockAnimator.SetBool("Falling",true);
			}
		}
	}

	public bool IsNotFalling()
	{
		// Left and Right test horizontal speed; None, Up and Down test vertical speed. For
		// example, a Left block with velocity (-3, 0.5) gives 3, so it counts as falling.
		float velocity = gravityTypeBlock == GravityType.Left || gravityTypeBlock == GravityType.Right ? Mathf.Abs(rigidbody2D.velocity.x) : Mathf.Abs(rigidbody2D.velocity.y);
		return velocity < 2.5f;
	}
}
