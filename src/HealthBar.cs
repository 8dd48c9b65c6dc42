using UnityEngine;


/// <summary>
/// This is a barebones example of how a healthbar can be implemented.
/// Note: You don't need to provide a pointer to the mainCam.
/// </summary>
public class HealthBar : MonoBehaviour
{
	public GameObject healthBar;
	public GameObject background;
	
	/// <summary>
	/// Turns the bar to face the same way as the camera rather than toward its position, so every
	/// bar stays parallel to the screen.
	/// </summary>
	void Update () 
	{
		transform.LookAt (transform.position + 
			Camera.main.transform.rotation * Vector3.back, 		
			Camera.main.transform.rotation * Vector3.up);
	}
	
	/// <summary>
	/// Turns the bar object and both of its parts on or off together, then turns it straight away
	/// so it does not face the wrong way for a frame.
	/// </summary>
	public void SetHealthEnabled(bool enabled){
		transform.gameObject.active = enabled; // enable or disable health bar
		background.active = enabled;
		healthBar.active = enabled;
		
		transform.LookAt (transform.position + 
			Camera.main.transform.rotation * Vector3.back, 		
			Camera.main.transform.rotation * Vector3.up);
	}

	void Main() 
	{

	}
}
