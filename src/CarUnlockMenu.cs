/*
 * Shows which cars are unlocked on a menu by swapping each car's locked and unlocked images and
 * activating its collider object. Main copies the saved progress values from PlayerPrefs into the
 * carReached fields. Start shows cars 2 and 3 as locked, and Update then re-applies the unlocked
 * state on every frame. Only cars 1 to 3 are acted on, and car N counts as unlocked when its saved
 * value equals N, which are the values MenuLevelLock writes.
 */
using UnityEngine;

public class CarUnlockMenu : MonoBehaviour {
	public GUITexture car1Unlocked;
	public GUITexture car1Locked;
	public GUITexture car2Unlocked;
	public GUITexture car2Locked;
	public GUITexture car3Unlocked;
	public GUITexture car3Locked;
	public GUITexture car4Unlocked;
	public GUITexture car4Locked;
	public GUITexture car5Unlocked;
	public GUITexture car5Locked;
	public GUITexture car6Unlocked;
	public GUITexture car6Locked;
	public GUITexture car7Unlocked;
	public GUITexture car7Locked;
	public GUITexture car8Unlocked;
	public GUITexture car8Locked;
	public GUITexture car9Unlocked;
	public GUITexture car9Locked;
	public GUITexture car10Unlocked;
	public GUITexture car10Locked;
	public GameObject car1Collider;
	public GameObject car2Collider;
	public GameObject car3Collider;
	public GameObject car4Collider;
	public GameObject car5Collider;
	public GameObject car6Collider;
	public GameObject car7Collider;
	public GameObject car8Collider;
	public GameObject car9Collider;
	public GameObject car10Collider;
	public int carSelect;
	
	/// <summary>
	/// Each is 0 when its PlayerPrefs key was never saved, and 0 matches no check in Update.
	/// </summary>
	public int carReached1;
	public int carReached2;
	public int carReached3;
	public int carReached4;
	public int carReached5;
	public int carReached6;
	public int carReached7;
	public int carReached8;
	public int carReached9;
	public int carReached10;



	// Use this for initialization
	void Start () {
		car2Locked.active = true;
		car3Locked.active = true;
		car2Unlocked.active = false;
		car3Unlocked.active = false;
	}

	void Update () {

		// The blocks must run in car order. Block 1 re-shows the car 2 and car 3 locked images,
		// and later blocks hide them again in the same frame, so moving a block earlier would
		// leave a locked image visible.
		if(carReached1 == 1)
		{
			car1Unlocked.active = true;
			car1Locked.active = false;
			car1Collider.active = true;

			car2Locked.active = true;
			car3Locked.active = true;

		}
		if(carReached2 == 2)
		{
			car2Unlocked.active = true;
			car2Locked.active = false;
			car2Collider.active = true;

			car3Locked.active = true;
		}

		if(carReached3 == 3)
		{
			car3Unlocked.active = true;
			car3Locked.active = false;
			car3Collider.active = true;
		}


		
	}

	void Main() {
		
		carReached1 = PlayerPrefs.GetInt("Savedcar1");
		carReached2 = PlayerPrefs.GetInt("Savedcar2");
		carReached3 = PlayerPrefs.GetInt("Savedcar3");
		carReached4 = PlayerPrefs.GetInt("Savedcar4");
		carReached5 = PlayerPrefs.GetInt("Savedcar5");
		carReached6 = PlayerPrefs.GetInt("Savedcar6");
		carReached7 = PlayerPrefs.GetInt("Savedcar7");
		carReached8 = PlayerPrefs.GetInt("Savedcar8");
		carReached9 = PlayerPrefs.GetInt("Savedcar9");
		carReached10 = PlayerPrefs.GetInt("Savedcar10");
		
		carSelect = PlayerPrefs.GetInt("carSelect");
		
		
	}
}
