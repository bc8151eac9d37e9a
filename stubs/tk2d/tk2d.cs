// Small working replacement for 2D Toolkit (tk2dSpriteCollectionData, tk2dSprite, tk2dButton):
// art is blank, a sprite is its name. Written from the game's calls.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly string[] spriteNames;

	public tk2dSpriteCollectionData(params string[] spriteNames)
	{
		this.spriteNames = spriteNames;
	}

	public int GetSpriteIdByName(string name)
	{
		return Array.IndexOf(spriteNames, name);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public int SortingOrder;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

/// <summary>
/// When the mouse is released on it and it is enabled, sends messageName to targetObject.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp()
	{
		if (enabled && targetObject != null)
			targetObject.SendMessage(messageName);
	}
}
