/*
 * Wipes every PlayerPrefs key, level and car progress included, on start.
 */
using UnityEngine;

public class DeleteAllPrefs: MonoBehaviour 
{
	public string Attention = "";
	
	void Start()
	{
		PlayerPrefs.DeleteAll(); //ERASES ALL PREFS
	}

	void Main() 
	{

	}
	
}
