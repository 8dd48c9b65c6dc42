using UnityEngine;
using System.Collections;


/// <summary>
/// Attach this script to your gui text object and set the desired time.
/// </summary>
public class CountdownTimer : MonoBehaviour
{
	/// <summary>
	/// Hidden in Awake and shown only once the countdown reaches zero.
	/// </summary>
	public GameObject MenuObject;

	
	// the text field
	private GUIText textfield;
	
	// the time a user has to read the info text (in seconds)
	public int allowedTime = 10;
	
	// the currently passed  time in seconds
	public  int currentTime;
	
	/// <summary>
	/// Runs before Start, so the text already shows the full time on the first frame instead of an
	/// empty field.
	/// </summary>
	void Awake()
	{
		// initialize current time
		currentTime = allowedTime;
		
		// set textfield for countdown text
		textfield = (GUIText) GetComponent(typeof (GUIText));
		
		// update the text for our time (e.g. remove milliseconds)
		UpdateTimerText();
		
		MenuObject.active = false;
		
		// let's move to a separate coroutine to keep track of the time
		StartCoroutine(Tick());
	}

	// keeps track of the time and displays the  correct time, we will wait one second until we continue to keep track  of the time
	IEnumerator Tick()
	{
		// With allowedTime at zero or below the loop is skipped and the menu appears at once. For
		// example, 10 gives ten one-second waits.
		while (currentTime > 0)
		{
			yield return new WaitForSeconds(1);
			currentTime -= 1;
			// update text only at the beginning of each second
			UpdateTimerText();
		}

		// Runs once after the last tick and is never undone here, so the menu stays visible.
		MenuObject.active = true;
	}
	
	// here we convert the currentTime to user friendly output (without floating  points or milliseconds)
	public void UpdateTimerText()
	{
		textfield.text = currentTime.ToString();
	}

	void Main() {
	}
	
}
