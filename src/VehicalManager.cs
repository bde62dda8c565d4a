/*
 * Stops the current vehicle by zeroing its velocity and making its body kinematic.
 */
using UnityEngine;

public class VehicalManager : MonoBehaviour {

	public Rigidbody currentVehical;

	public void PauseCurrentVehical () {
		currentVehical.velocity = Vector3.zero;
		currentVehical.isKinematic = true;
	}
}
