/*
 * Retextures eight body parts with one of five textures chosen by pos, and keeps carSelect in step
 * with that choice. Main loads carSelect from PlayerPrefs and sets pos from the object's name.
 * Update then applies the choice on every frame.
 */
using UnityEngine;

public class Mig_select2 : MonoBehaviour {
	public GameObject m1;
	public GameObject m2;
	public GameObject m3;
	public GameObject m4;
	public GameObject m5;
	public GameObject m6;
	public GameObject m7;
	public GameObject m8;
	/// <summary>
	/// Values 1 to 5 select body1 to body5, and any other value leaves the textures and carSelect
	/// unchanged. Main overrides pos to 1 for an object named Left and to 2 for one named Right.
	/// </summary>
	public int pos;
	public Texture body1;
	public Texture body2;
	public Texture body3;
	public Texture body4;
	public Texture body5;
	public int carSelect;

	void Update () 
	{
		Texture body;
		if (pos == 1) 
		{
			// carSelect is overwritten from pos, so once pos is 1 to 5, the value loaded from
			// PlayerPrefs no longer counts.
			carSelect = 1;
			body = body1;
			// Reading renderer.material gives each renderer its own material instance, so only
			// these eight objects change. The assignment repeats every frame.
			m1.renderer.material.mainTexture= body;
			m2.renderer.material.mainTexture=body;
			m3.renderer.material.mainTexture=body;
			m4.renderer.material.mainTexture=body;
			m5.renderer.material.mainTexture=body;
			m6.renderer.material.mainTexture=body;
			m7.renderer.material.mainTexture=body;
			m8.renderer.material.mainTexture=body;
		}
		
		if (pos == 2) 
		{
			carSelect = 2;
			body = body2;
			m1.renderer.material.mainTexture= body;
			m2.renderer.material.mainTexture=body;
			m3.renderer.material.mainTexture=body;
			m4.renderer.material.mainTexture=body;
			m5.renderer.material.mainTexture=body;
			m6.renderer.material.mainTexture=body;
			m7.renderer.material.mainTexture=body;
			m8.renderer.material.mainTexture=body;
		}
		
		if (pos == 3) 
		{
			carSelect = 3;
			body = body3;
			m1.renderer.material.mainTexture= body;
			m2.renderer.material.mainTexture=body;
			m3.renderer.material.mainTexture=body;
			m4.renderer.material.mainTexture=body;
			m5.renderer.material.mainTexture=body;
			m6.renderer.material.mainTexture=body;
			m7.renderer.material.mainTexture=body;
			m8.renderer.material.mainTexture=body;
		}
		
		if (pos == 4) 
		{
			carSelect = 4;
			body = body4;
			m1.renderer.material.mainTexture= body;
			m2.renderer.material.mainTexture=body;
			m3.renderer.material.mainTexture=body;
			m4.renderer.material.mainTexture=body;
			m5.renderer.material.mainTexture=body;
			m6.renderer.material.mainTexture=body;
			m7.renderer.material.mainTexture=body;
			m8.renderer.material.mainTexture=body;
		}

		if (pos == 5) 
		{
			carSelect = 5;
			body = body5;
			m1.renderer.material.mainTexture= body;
			m2.renderer.material.mainTexture=body;
			m3.renderer.material.mainTexture=body;
			m4.renderer.material.mainTexture=body;
			m5.renderer.material.mainTexture=body;
			m6.renderer.material.mainTexture=body;
			m7.renderer.material.mainTexture=body;
			m8.renderer.material.mainTexture=body;
		}


	}
	
	void Main() {
		
		carSelect = PlayerPrefs.GetInt("carSelect");
		if (this.name == "Left") 
		{
			pos = 1;
		}
		if (this.name == "Right") 
		{
			pos = 2;
		}

	}
}
