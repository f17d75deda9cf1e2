using UnityEngine;

public class Sphere : MonoBehaviour
{
	public bool pressiPhoneShootButton;
	// The player holding the ball, or null.
	public GameObject owner;
}
