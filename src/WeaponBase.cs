/*
 * Holds weapon settings: owner and target set at runtime, projectile physics and spin axis, and
 * the tags it may target.
 */
using UnityEngine;

public class WeaponBase : MonoBehaviour {
	[HideInInspector]
	public GameObject Owner = null;
	[HideInInspector]
	public GameObject Target = null;

	public bool RigidbodyProjectile = false;
	public Vector3 TorqueSpeedAxis = new Vector3(0,0,0);
	public GameObject TorqueObject;

	public string[] TargetTag = new string[]{ "Enemy" };
}
