using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the host's level builders and typed commands, as a player would.
/// </summary>
static class Game
{
	static StringWriter output = new StringWriter();

	/// <summary>
	/// Loads a level with no puppy kept from an earlier test and no ad choice stored.
	/// </summary>
	public static void Load(int level)
	{
		output = new StringWriter();
		Console.SetOut(output);
		Levels.Register();
		UnityEngine.Object.Destroy(GameObject.Find("Puppy1"));
		UnityEngine.Object.Destroy(GameObject.Find("Puppy2"));
		EngineHost.Frame(Host.Step);
		PlayerPrefs.SetInt("Value", 0);
		EngineHost.Load(level);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	public static string Output
	{
		get { return output.ToString(); }
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static string Sprite(Transform item)
	{
		tk2dSprite sprite = item.GetComponent<tk2dSprite>();
		return sprite.Collection.spriteNames[sprite.spriteId];
	}

	/// <summary>
	/// Puts a necklace and a hat on Puppy1 and takes it to level 5, as the game keeps it.
	/// </summary>
	public static void DressPuppy()
	{
		Load(4);
		Do("wait 1", "click Neclace_Button", "wait 1.5", "click Necklace_Item1", "click Hat_Button", "wait 1.5", "click Hat_Item1", "wait 1.5", "click Next_Button", "wait 0.5");
	}
}
