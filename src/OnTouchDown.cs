using UnityEngine;

/// <summary>
/// For each touch that begins or ends, casts a ray from Camera.main and sends OnMouseDown or
/// OnMouseUp to the first collider hit.
/// </summary>
public class OnTouchDown : MonoBehaviour {
    	
	void Update () {

			RaycastHit hit = new RaycastHit();;
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(Input.GetTouch(i).phase.Equals(TouchPhase.Began)) {
					// Construct a ray from the current touch coordinates
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					if (Physics.Raycast(ray, out hit)) {
					// SendMessage logs an error if the hit object has no such method.
					hit.transform.gameObject.SendMessage("OnMouseDown");
					}
				}

				// Handle finger movements based on TouchPhase
				if(Input.GetTouch(i).phase.Equals(TouchPhase.Ended)) {
					// Construct a ray from the current touch coordinates
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					if (Physics.Raycast(ray, out hit)) {
					hit.transform.gameObject.SendMessage("OnMouseUp");
					
					}
				}
			}
	}	}
