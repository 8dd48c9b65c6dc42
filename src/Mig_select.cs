/*
 * Activates one of three objects at start according to the saved carSelect value, which Main
 * reads; any other value activates none.
 */
using UnityEngine;

public class Mig_select : MonoBehaviour 
{
	public GameObject mig1;
	public GameObject mig2;
	public GameObject mig3;
	public int carSelect;

	
	// Use this for initialization
	void Start () {
		
		if (carSelect == 1) 
		{ 
			mig1.active = true;			
		}
		
		if (carSelect == 2) 
		{ 
			mig2.active = true;		
		}
		
		
		if (carSelect == 3) 
		{ 
			mig3.active = true;		
		}
	}
	
	void Main() {
		
		carSelect = PlayerPrefs.GetInt("carSelect");
	}


}
