/*
 * Smooths the rigidbody's ground-plane velocity each physics step and, each frame, snaps the view
 * object to the forward or reverse rotation by the smoothed z direction.
 */
using UnityEngine;

public class vehicalViewManager : MonoBehaviour {

	public Transform viewObject;
	public Quaternion forwardViewTransform;
	public Quaternion reverseViewTransform;
	public float height = 1.0f;
	Vector3 prevVelocity  = Vector3.zero;
	public float velocityDamping = 3.0f;

	Vector3 currentVelocity = Vector3.zero;
	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate(){
		// With damping 3 and a 0.02 s step, each step moves about 6% of the way toward the actual
		// velocity.
		currentVelocity = Vector3.Lerp (prevVelocity, GetComponent<Rigidbody> ().velocity, velocityDamping * Time.deltaTime);
		// Vertical motion is dropped so only ground-plane movement decides the view direction.
		currentVelocity.y = 0;
		prevVelocity = currentVelocity;
	}

	void LateUpdate(){

		float velocity = Mathf.Clamp01 (GetComponent<Rigidbody> ().velocity.magnitude / 70.0f);
		// Distance runs from 7.5 at rest to 6.5 at speed 70 or more, and is only logged.
		float distance = Mathf.Lerp (7.5f, 6.5f, velocity);
		Debug.Log ("Current Velocity:" + currentVelocity + " Current Distance:" + distance);
		// Between -1 and 1 on z the rotation is left as is.
		if (currentVelocity.z > 1.0f) {
			rotateViewForward();
		} else if (currentVelocity.z < -1.0f) {
			rotateViewbackwards();
		} else {
		
		}
	}

	void rotateViewForward(){
		// Only the y components of the quaternions are compared.
		if(viewObject.rotation.y != forwardViewTransform.y){
			viewObject.rotation = forwardViewTransform;
		}
	}

	void rotateViewbackwards(){
		if (viewObject.rotation.y != reverseViewTransform.y) {
			viewObject.rotation = reverseViewTransform;
		}
	}
}
