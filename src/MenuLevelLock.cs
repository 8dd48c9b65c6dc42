/*
 * Drives a level-select menu from one saved progress number and starts a level when its entry is
 * clicked. Main loads levelReached from the SavedLevel key, and each Update turns that number into
 * image states. With levelReached equal to N, levels 1 to N-1 show their passed image, level N
 * shows its unlocked image, and the colliders of levels N-1 and N are activated. Reaching certain
 * levels also writes the car unlock keys that CarUnlockMenu reads. Clicks are resolved with a
 * physics raycast against the level colliders.
 */
using UnityEngine;

public class MenuLevelLock : MonoBehaviour 
{

	public GUITexture level1Unlocked;
	public GUITexture level1Locked;
	public GUITexture level1Pass;
	public GUITexture level2Unlocked;
	public GUITexture level2Locked;
	public GUITexture level2Pass;
	public GUITexture level3Unlocked;
	public GUITexture level3Locked;
	public GUITexture level3Pass;
	public GUITexture level4Unlocked;
	public GUITexture level4Locked;
	public GUITexture level4Pass;
	public GUITexture level5Unlocked;
	public GUITexture level5Locked;
	public GUITexture level5Pass;
	public GUITexture level6Unlocked;
	public GUITexture level6Locked;
	public GUITexture level6Pass;
	public GUITexture level7Unlocked;
	public GUITexture level7Locked;
	public GUITexture level7Pass;
	public GUITexture level8Unlocked;
	public GUITexture level8Locked;
	public GUITexture level8Pass;
	public GUITexture level9Unlocked;
	public GUITexture level9Locked;
	public GUITexture level9Pass;
	public GUITexture level10Unlocked;
	public GUITexture level10Locked;
	public GUITexture level10Pass;
	public GameObject level1Collider;
	public GameObject level2Collider;
	public GameObject level3Collider;
	public GameObject level4Collider;
	public GameObject level5Collider;
	public GameObject level6Collider;
	public GameObject level7Collider;
	public GameObject level8Collider;
	public GameObject level9Collider;
	public GameObject level10Collider;
	/// <summary>
	/// The handled range is 2 to 11, and 11 means all ten levels are passed. Values 0 and 1,
	/// including the 0 that a missing key gives, match no block, so the menu keeps the states set
	/// up in the scene.
	/// </summary>
	public int levelReached;
	
	public int carReached;
	 

	// Update is called once per frame
	void Update () 
	{
		
		// At most one block matches per frame, and it re-applies its whole state every frame, so
		// any change made elsewhere between frames is overwritten on the next frame. Example:
		// levelReached 3 sets levels 1 and 2 to passed and level 3 to unlocked, and activates the
		// colliders of levels 2 and 3.
		if (levelReached == 2)
		{
			level1Unlocked.active = false;
			level1Locked.active = false;
			level1Pass.active = true;
			// The colliders of the passed level and of the open level are both enabled.
			level1Collider.active = true;
			
			level2Unlocked.active = true;
			level2Locked.active = false;
			level2Collider.active = true;


			
		}
		
		// Only the colliders of the last passed level and the open level are activated here. The
		// level 1 collider keeps whatever state the scene or an earlier frame left it in.
		if (levelReached == 3)
		{
			level1Unlocked.active = false;
			level1Locked.active = false;
			level1Pass.active = true;
			
			level2Unlocked.active = false;
			level2Locked.active = false;
			level2Pass.active = true;
			level2Collider.active = true;
			
			level3Unlocked.active = true;
			level3Locked.active = false;
			level3Collider.active = true;
			

				
		}
		
		if (levelReached == 4)
		{
			level1Pass.active = true;
			level1Unlocked.active = false;
			
			level2Pass.active = true;
			level2Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			
			// Stores 1 under Savedcar1, the exact value CarUnlockMenu tests carReached1 against.
			// The write repeats every frame while levelReached is 4.
			PlayerPrefs.SetInt("Savedcar1", 1);   //THIS IS WHERE U UNLOCK HACKER!!!!
			
			level3Unlocked.active = false;
			level3Locked.active = false;
			level3Pass.active = true;
			level3Collider.active = true;
			
			level4Unlocked.active = true;
			level4Locked.active = false;
			level4Collider.active = true;


		
		}
		
		// Example: levelReached 5 marks levels 1 to 4 passed, shows level 5 unlocked, and
		// activates colliders 4 and 5. The images of levels 6 to 10 are left untouched.
		if (levelReached == 5)
		{
			level1Pass.active = true;
			level2Pass.active = true;
			level3Pass.active = true;
			
			level1Unlocked.active = false;
			level2Unlocked.active = false;
			level3Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			level3Locked.active = false;
			
			level4Unlocked.active = false;
			level4Locked.active = false;
			level4Pass.active = true;
			level4Collider.active = true;
			
			level5Unlocked.active = true;
			level5Locked.active = false;
			level5Collider.active = true;

			
					
		}
		
		if (levelReached == 6)
		{
			level1Pass.active = true;
			level2Pass.active = true;
			level3Pass.active = true;
			level4Pass.active = true;
			
			level1Unlocked.active = false;
			level2Unlocked.active = false;
			level3Unlocked.active = false;
			level4Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			level3Locked.active = false;
			level4Locked.active = false;
			
			level5Unlocked.active = false;
			level5Locked.active = false;
			level5Pass.active = true;
			level5Collider.active = true;
			
			level6Unlocked.active = true;
			level6Locked.active = false;
			level6Collider.active = true;

	
		}
		
		if (levelReached == 7)
		{
			level1Pass.active = true;
			level2Pass.active = true;
			level3Pass.active = true;
			level4Pass.active = true;
			level5Pass.active = true;
			
			level1Unlocked.active = false;
			level2Unlocked.active = false;
			level3Unlocked.active = false;
			level4Unlocked.active = false;
			level5Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			level3Locked.active = false;
			level4Locked.active = false;
			level5Locked.active = false;
			
			level6Unlocked.active = false;
			level6Locked.active = false;
			level6Pass.active = true;
			level6Collider.active = true;
			
			level7Unlocked.active = true;
			level7Locked.active = false;
			level7Collider.active = true;


	
		}
		
		if (levelReached == 8)
		{
			level1Pass.active = true;
			level2Pass.active = true;
			level3Pass.active = true;
			level4Pass.active = true;
			level5Pass.active = true;
			level6Pass.active = true;
			
			level1Unlocked.active = false;
			level2Unlocked.active = false;
			level3Unlocked.active = false;
			level4Unlocked.active = false;
			level5Unlocked.active = false;
			level6Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			level3Locked.active = false;
			level4Locked.active = false;
			level5Locked.active = false;
			level6Locked.active = false;


			
			// Stores 2, the value CarUnlockMenu requires for car 2. Like the car 1 key, it is
			// written every frame while levelReached is 8.
			PlayerPrefs.SetInt("Savedcar2", 2);
			
			level7Unlocked.active = false;
			level7Locked.active = false;
			level7Pass.active = true;
			level7Collider.active = true;
			
			level8Unlocked.active = true;
			level8Locked.active = false;
			level8Collider.active = true;


		}
		
		if (levelReached == 9)
		{
			level1Pass.active = true;
			level2Pass.active = true;
			level3Pass.active = true;
			level4Pass.active = true;
			level5Pass.active = true;
			level6Pass.active = true;
			level7Pass.active = true;
			
			level1Unlocked.active = false;
			level2Unlocked.active = false;
			level3Unlocked.active = false;
			level4Unlocked.active = false;
			level5Unlocked.active = false;
			level6Unlocked.active = false;
			level7Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			level3Locked.active = false;
			level4Locked.active = false;
			level5Locked.active = false;
			level6Locked.active = false;
			level7Locked.active = false;
			
			level8Unlocked.active = false;
			level8Locked.active = false;
			level8Pass.active = true;
			level8Collider.active = true;
			
			level9Unlocked.active = true;
			level9Locked.active = false;
			level9Collider.active = true;


		}
		
		if (levelReached == 10)
		{
			level1Pass.active = true;
			level2Pass.active = true;
			level3Pass.active = true;
			level4Pass.active = true;
			level5Pass.active = true;
			level6Pass.active = true;
			level7Pass.active = true;
			level8Pass.active = true;
			
			level1Unlocked.active = false;
			level2Unlocked.active = false;
			level3Unlocked.active = false;
			level4Unlocked.active = false;
			level5Unlocked.active = false;
			level6Unlocked.active = false;
			level7Unlocked.active = false;
			level8Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			level3Locked.active = false;
			level4Locked.active = false;
			level5Locked.active = false;
			level6Locked.active = false;
			level7Locked.active = false;
			level8Locked.active = false;
			
			level9Unlocked.active = false;
			level9Locked.active = false;
			level9Pass.active = true;
			level9Collider.active = true;
			
			level10Unlocked.active = true;
			level10Locked.active = false;
			level10Collider.active = true;



		}
		
		// This is the final state: all ten levels show as passed and none shows as unlocked. Only
		// the level 10 collider is activated by this block.
		if (levelReached == 11)
		{
			
			
			
			level1Pass.active = true;
			level2Pass.active = true;
			level3Pass.active = true;
			level4Pass.active = true;
			level5Pass.active = true;
			level6Pass.active = true;
			level7Pass.active = true;
			level8Pass.active = true;
			level9Pass.active = true;
			
			level1Unlocked.active = false;
			level2Unlocked.active = false;
			level3Unlocked.active = false;
			level4Unlocked.active = false;
			level5Unlocked.active = false;
			level6Unlocked.active = false;
			level7Unlocked.active = false;
			level8Unlocked.active = false;
			level9Unlocked.active = false;
			
			level1Locked.active = false;
			level2Locked.active = false;
			level3Locked.active = false;
			level4Locked.active = false;
			level5Locked.active = false;
			level6Locked.active = false;
			level7Locked.active = false;
			level8Locked.active = false;
			level9Locked.active = false;
			
			level10Unlocked.active = false;
			level10Locked.active = false;
			level10Pass.active = true;
			level10Collider.active = true;

		}
		
		// A click casts a ray from the main camera through the cursor, reaching at most 20 units.
		// A collider on an inactive GameObject is not hit, so activating a level's collider object
		// is what makes that level clickable.
		if(Input.GetMouseButtonDown(0)){
			
			Ray mouseOverPosition = Camera.main.ScreenPointToRay (Input.mousePosition);

			RaycastHit hit;
			

			if(Physics.Raycast(mouseOverPosition , out hit, 20))
			{
				// Hits are matched by the collider's GameObject name, so the scene objects must
				// carry these exact names. Only levels 1 to 3 are wired to a scene load, and a hit
				// on any other collider does nothing.
				if(hit.collider.name == "Level1Collider")
				{
					// Application.LoadLevel replaces the current scene, so this menu object is
					// destroyed unless it is marked to survive scene loads.
					Application.LoadLevel("level1");
				}
				if(hit.collider.name == "Level2Collider")
				{
					Application.LoadLevel("level2");
				}
				if(hit.collider.name == "Level3Collider")
				{
					Application.LoadLevel("level3");
				}
	
			}
		}
		
	}
	
	/// <summary>
	/// Reads the progress number from SavedLevel and the car 1 flag from Savedcar1. A key that was
	/// never saved reads as 0.
	/// </summary>
	void Main() {
		
		levelReached = PlayerPrefs.GetInt("SavedLevel");
		carReached = PlayerPrefs.GetInt("Savedcar1");
	}
}
