/*
 * Sets the starting look of a ten-car selection screen. Each car has an unlocked and a locked
 * GUITexture, assigned outside this code. Start shows only car 1 as unlocked and hides its locked
 * image, while cars 2 to 10 show their locked image.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSelectionView : MonoBehaviour
{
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

	/// <summary>
	/// Every one of the twenty fields is dereferenced here, so all of them must be assigned before
	/// Start runs.
	/// </summary>
	public virtual void Start()
	{
		car1Unlocked.active = true;
		car2Unlocked.active = false;
		car3Unlocked.active = false;
		car4Unlocked.active = false;
		car5Unlocked.active = false;
		car6Unlocked.active = false;
		car7Unlocked.active = false;
		car8Unlocked.active = false;
		car9Unlocked.active = false;
		car10Unlocked.active = false;
		// These flags are the reverse of the unlocked ones above, so each car shows exactly one of
		// its two textures.
		car1Locked.active = false;
		car2Locked.active = true;
		car3Locked.active = true;
		car4Locked.active = true;
		car5Locked.active = true;
		car6Locked.active = true;
		car7Locked.active = true;
		car8Locked.active = true;
		car9Locked.active = true;
		car10Locked.active = true;
	}

	public virtual void Main()
	{
	}
}
