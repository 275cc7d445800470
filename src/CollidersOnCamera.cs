/*
 * Builds four child box colliders, each placed along one outside edge of the main camera's view,
 * so bodies crossing a screen edge enter them. Each also gets FadeSoundOnTrigger. Sizes are taken
 * once at Start, so later camera moves or resizes are not followed.
 */
using UnityEngine;

public class CollidersOnCamera : MonoBehaviour
{
	public float zPosition;
	Vector2 screenSize;
	Transform topCollider;
	Transform bottomCollider;
	Transform leftCollider;
	Transform rightCollider;
	public float colDepth = 4;
	Vector3 cameraPos;

	void Start (){
        topCollider = new GameObject().transform;
        bottomCollider = new GameObject().transform;
        rightCollider = new GameObject().transform;
        leftCollider = new GameObject().transform;
        topCollider.name = "TopCollider";
        bottomCollider.name = "BottomCollider";
        rightCollider.name = "RightCollider";
        leftCollider.name = "LeftCollider";
        // The colliders are added before FadeSoundOnTrigger because its Awake reads the
        // BoxCollider2D, and Awake runs as soon as the component is added.
        topCollider.gameObject.AddComponent<BoxCollider2D>();
        bottomCollider.gameObject.AddComponent<BoxCollider2D>();
        rightCollider.gameObject.AddComponent<BoxCollider2D>();
        leftCollider.gameObject.AddComponent<BoxCollider2D>();
		topCollider.gameObject.AddComponent<FadeSoundOnTrigger>();
		bottomCollider.gameObject.AddComponent<FadeSoundOnTrigger>();
		rightCollider.gameObject.AddComponent<FadeSoundOnTrigger>();
		leftCollider.gameObject.AddComponent<FadeSoundOnTrigger>();

        topCollider.parent = transform;
        bottomCollider.parent = transform;
        rightCollider.parent = transform;
        leftCollider.parent = transform;

		cameraPos = Camera.main.transform.position;

		// Gives the world-space half-width and half-height of the view, from the distance between
		// screen corners mapped to world points.
		screenSize.x = Vector2.Distance(Camera.main.ScreenToWorldPoint(new Vector2(0,0)), Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,0))) * 0.5f;
		screenSize.y = Vector2.Distance(Camera.main.ScreenToWorldPoint(new Vector2(0,0)), Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height))) * 0.5f;

		rightCollider.localScale = new Vector3 (colDepth, screenSize.y * 2, colDepth);
		// Example: camera x 0, half-width 5 and colDepth 4 give a centre at x 7, so the collider
		// spans 5 to 9 and its inner face sits on the screen edge. Scale sets the size because an
		// added BoxCollider2D is one unit square, and localScale is relative to this object's
		// scale.
		rightCollider.position = new Vector3 (cameraPos.x + screenSize.x + rightCollider.localScale.x * 0.5f, cameraPos.y, zPosition);

		leftCollider.localScale = new Vector3 (colDepth, screenSize.y * 2, colDepth);
		leftCollider.position = new Vector3 (cameraPos.x - screenSize.x - leftCollider.localScale.x * 0.5f, cameraPos.y, zPosition);

		topCollider.localScale = new Vector3 (screenSize.x * 2, colDepth, colDepth);
		topCollider.position = new Vector3 (cameraPos.x, cameraPos.y + screenSize.y + topCollider.localScale.y * 0.5f, zPosition);

		bottomCollider.localScale = new Vector3 (screenSize.x * 2, colDepth, colDepth);
		bottomCollider.position = new Vector3 (cameraPos.x, cameraPos.y - screenSize.y - bottomCollider.localScale.y * 0.5f, zPosition);

	}
}
