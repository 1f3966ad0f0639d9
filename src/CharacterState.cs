/*
 * Names character movement states with fixed integer values, spaced apart so related states, such
 * as the three ledge steps or the three rope steps, share a numeric range.
 */
using UnityEngine;

public enum CharacterState 
{
	NONE = -1,
	IDLE = 0,
	WALKING = 10,
	RUNNING = 20,
	SLIDING = 30,
	
	AIRBORNE = 110,
	FALLING = 120,
	AIRBORNE_CROUCH = 130,
	WALL_SLIDING = 160,
	
	CROUCHING = 180,
	CROUCH_SLIDING = 190,
	
	HOLDING = 210,
	
	CLIMBING = 220,
	CLIMB_TOP_OF_LADDER_UP = 231,
	CLIMB_TOP_OF_LADDER_DOWN = 232,
	
	LEDGE_HANGING = 240,
	LEDGE_CLIMBING = 250,
	LEDGE_CLIMB_FINISHED = 260,
	
	ROPE_CLIMBING = 270,
	ROPE_HANGING = 280,
	ROPE_SWING = 290,
	
	JUMPING = 410,
	DOUBLE_JUMPING = 420,
	WALL_JUMPING = 430,
	
	PUSHING = 510,
	PULLING = 520,
	
	STUNNED = 1000
}
