/*
 * Holds damage settings: hit effect and its lifetime, damage amount, owner and target tags.
 */
using UnityEngine;

public class DamageBase : MonoBehaviour  {
	public GameObject Effect = null;
	public float LifeTimeEffect = 3.0f;
	public int Damage = 20;

	[HideInInspector]
	public GameObject Owner = null;
	public string[] TargetTag = new string[]{ "Enemy" };
}
