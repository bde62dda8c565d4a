using UnityEngine;

public class RotateWheel : MonoBehaviour {

	public Transform wheel;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		float rpm = gameObject.GetComponent<WheelCollider>().rpm;
		Debug.Log("MotorTorque:" + rpm);
		// Rpm times 6 gives degrees per second: 60 rpm is 360.
		wheel.Rotate(rpm*Time.deltaTime*6.0f, 0, 0);

	}
	
}
