using UnityEngine;

public class SetShield : MonoBehaviour {
		
	public string localOrVisiting;

	// Use this for initialization
	void Start () {

		// The key is whichever name localOrVisiting holds.
		string myTeam = PlayerPrefs.GetString(localOrVisiting);

		Sprite shield = Resources.Load<Sprite>("Textures/Shield_"+myTeam);
		// The cast fails unless this Renderer is a SpriteRenderer.
		SpriteRenderer spriteRenderer = (SpriteRenderer)GetComponent<Renderer>();
		
		spriteRenderer.sprite = shield;

	}
	
	// Update is called once per frame
	void Update () {
	}
}
