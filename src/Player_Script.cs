/*
 * Holds a player's state on a component: idle or tackling.
 */
using UnityEngine;

public class Player_Script : MonoBehaviour
{
	public enum Player_State { IDLE, TACKLE }

	public Player_State state;
}
