/*
 * Spins its object about its local Z axis at 40 degrees per second.
 */
using UnityEngine;

public class ObjectRotator : MonoBehaviour {

	void Start () {
	
	}

	void Update () {

		transform.Rotate(Vector3.forward * Time.deltaTime * 40);
	}
}
