/*
 * Sets up a physics block when it wakes: it caches its components, applies shop decor to its face,
 * and sets a constant force that acts as gravity in one of four directions, or none. Each frame it
 * zeroes near-still velocity, updates isMoving and turns the face child toward the gravity
 * direction. Collisions go to the block's sound controller.
 */
using UnityEngine;

public class Block : MonoBehaviour {
	public BlockType BlockType;
	public GravityType GravityType;
	Rigidbody2D rigidbody2D;
	ConstantForce2D constantForce;
	Transform faceBlock;
	DecorableFace decorateContainer;
	BlockSoundController blockSoundController;
	float speed;
	[HideInInspector]public bool isMoving = true;
    void Awake(){
		constantForce = GetComponent<ConstantForce2D>();
        rigidbody2D = GetComponent<Rigidbody2D>();
		decorateContainer = GetComponentInChildren<DecorableFace>();
		blockSoundController = GetComponentInChildren<BlockSoundController>();
		faceBlock = transform.Find("Face");
		if (decorateContainer != null)
		{
			ShopManager.Instance.SetDecor(decorateContainer, true);
		}
		// None makes the body kinematic, so neither force nor physics gravity moves it.
		if (GravityType == GravityType.None)
		{
			rigidbody2D.isKinematic = true;
			constantForce.force = Vector2.zero;
		}
		else
		{
			rigidbody2D.isKinematic = false;
			switch(GravityType)
			{
				case GravityType.Up:
					// Each case adds the size of Physics.gravity.y along its axis to the force
					// already on the component. With the default -9.81, an Up block whose force y
					// is 0 gets (0, 9.81). Up and Down drop any x part, and Left and Right drop y.
					constantForce.force = new Vector3(0, -Physics.gravity.y + constantForce.force.y);
					break;
				case GravityType.Down:
					constantForce.force = new Vector3(0, Physics.gravity.y + constantForce.force.y);
					break;
				case GravityType.Left:
					constantForce.force = new Vector3(Physics.gravity.y + constantForce.force.x, 0);
					break;
				case GravityType.Right:
					constantForce.force = new Vector3(-Physics.gravity.y + constantForce.force.x, 0);
					break;
			}
		}
	}

	public void OnCollisionEnter2D(Collision2D collision)
	{
		if (blockSoundController)
		{
			blockSoundController.PlayHitSound();
		}
	}
	void Update(){
		// Speeds under 0.01 are set to zero, so slow drift counts as resting for isMoving.
		if (rigidbody2D.velocity.magnitude < 0.01)
		{
			rigidbody2D.velocity = new Vector3(0,0,0);
			isMoving = false;
		}
		else
		{
			isMoving = true;
		}
		if (faceBlock != null)
		{
			switch(GravityType)
			{
			case GravityType.Up:
				faceBlock.eulerAngles = new Vector3(0, 0, 180);
				break;
			case GravityType.Down:
				faceBlock.eulerAngles = new Vector3(0, 0, 0);
				break;
			case GravityType.Left:
				faceBlock.eulerAngles = new Vector3(0, 0, -90);
				break;
			case GravityType.Right:
				faceBlock.eulerAngles = new Vector3(0, 0, 90);
				break;
			// None gets the same face rotation as Right.
			default:
				faceBlock.eulerAngles = new Vector3(0, 0, 90);
				break;
			}
		}
	}
}
