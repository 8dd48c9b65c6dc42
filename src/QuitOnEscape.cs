/*
 * Quits the application on the frame Escape is first pressed.
 */
using UnityEngine;

public class QuitOnEscape : MonoBehaviour 
{
		
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();			
	}

	void Main() 
	{

	}
	
}
