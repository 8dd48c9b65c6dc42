// The editor's part of the start: sets a script up in the scene as Unity's Inspector would.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Inspector
{
	/// <summary>
	/// The objects made for the scripts' GameObject and GUITexture fields.
	/// </summary>
	public static List<GameObject> filled = new List<GameObject>();

	public static Camera AddCamera()
	{
		return new GameObject("Main Camera").AddComponent<Camera>();
	}

	/// <summary>
	/// Puts the script on an object of its own, which also holds a GUIText, and fills each
	/// GameObject, GUITexture and Texture field with a new object named after the field with its
	/// first letter made capital. A GameObject gets a Renderer; a level collider also gets a
	/// Collider and stands 10 units in front of the camera, level N at the screen point
	/// (70 + 60 N, 300).
	/// </summary>
	public static MonoBehaviour Put(Type script, string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<GUIText>();
		MonoBehaviour behaviour = (MonoBehaviour) gameObject.AddComponent(script);
		foreach (FieldInfo field in script.GetFields())
		{
			string objectName = char.ToUpper(field.Name[0]) + field.Name.Substring(1);
			if (field.FieldType == typeof(Texture))
			{
				field.SetValue(behaviour, new Texture { name = objectName });
				continue;
			}
			if (field.FieldType != typeof(GameObject) && field.FieldType != typeof(GUITexture))
				continue;
			GameObject filledObject = new GameObject(objectName);
			filled.Add(filledObject);
			if (field.FieldType == typeof(GUITexture))
			{
				field.SetValue(behaviour, filledObject.AddComponent<GUITexture>());
				continue;
			}
			field.SetValue(behaviour, filledObject);
			filledObject.AddComponent<Renderer>();
			if (objectName.StartsWith("Level") && objectName.EndsWith("Collider"))
			{
				int level = int.Parse(objectName.Substring(5, objectName.Length - 13));
				filledObject.AddComponent<Collider>();
				filledObject.transform.position = new Vector3((level - 5.5f) * 2, 0, 10);
			}
		}
		return behaviour;
	}
}
