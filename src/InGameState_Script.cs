/*
 * Holds the home and visiting scores as plain public fields on a component.
 */
using UnityEngine;

public class InGameState_Script : MonoBehaviour
{
	public int score_local;
	public int score_visiting;
}
