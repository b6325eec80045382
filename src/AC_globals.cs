/*
 * Declares three enums: AI states, navigation modes and target behaviors.
 */
using UnityEngine;

public enum AIState
{
	Idle,
	Patrol,
	Attacking,
	TurnPosition
}

public enum NavMode
{
	Third,
	Cockpit,
	None
}

public enum TargetBehavior
{
	Static,
	Moving,
	Flying
}
