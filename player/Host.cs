using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Turns the commands click, drag, wait, show and quit into mouse input and frames of a fixed
/// step. OnMouseDown, OnMouseDrag and OnMouseUp reach the pressed object by SendMessage.
/// </summary>
public static class Host
{
	public const float Step = 1f / 30f;
	const int DragSteps = 10;
	const string Usage = "commands: click NAME, drag NAME X Y, wait SECONDS, show NAME, quit";

	public static void Start()
	{
		Levels.Register();
		EngineHost.Load(0);
	}

	/// <summary>
	/// Runs one command line; false when it is quit.
	/// </summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words.Length == 0)
				return true;
			if (words[0] == "quit")
				return false;
			if (words[0] == "click")
				Click(words[1]);
			else if (words[0] == "drag")
				Drag(words[1], Number(words[2]), Number(words[3]));
			else if (words[0] == "wait")
				Wait(Number(words[1]));
			else if (words[0] == "show")
				Show(words[1]);
			else
				Console.WriteLine(Usage);
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine(Usage);
		}
		return true;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	public static void Click(string name)
	{
		GameObject pressed = Press(name);
		if (pressed == null)
			return;
		pressed.SendMessage("OnMouseUp");
		EngineHost.Frame(Step);
	}

	/// <summary>
	/// Mouse down on the object, then the mouse moves in steps to the world point (x, y), a
	/// frame after each OnMouseDrag, then mouse up.
	/// </summary>
	public static void Drag(string name, float x, float y)
	{
		GameObject pressed = Press(name);
		if (pressed == null)
			return;
		Vector3 start = pressed.transform.position;
		Vector3 end = new Vector3(x, y, start.z);
		for (int i = 1; i <= DragSteps; i++)
		{
			EngineHost.SetMouse(start + (end - start) * ((float)i / DragSteps));
			pressed.SendMessage("OnMouseDrag");
			EngineHost.Frame(Step);
		}
		pressed.SendMessage("OnMouseUp");
		EngineHost.Frame(Step);
	}

	public static void Wait(float seconds)
	{
		for (float waited = 0f; waited < seconds - Step / 2f; waited += Step)
			EngineHost.Frame(Step);
	}

	/// <summary>
	/// A press reaches an active object with a collider whose size times the object's scale is not
	/// zero; else it is a tap on empty screen.
	/// </summary>
	static GameObject Press(string name)
	{
		GameObject pressed = GameObject.Find(name);
		if (pressed == null || !Pressable(pressed))
		{
			Console.WriteLine("nothing to press at " + name);
			return null;
		}
		EngineHost.SetMouse(pressed.transform.position);
		pressed.SendMessage("OnMouseDown");
		EngineHost.Frame(Step);
		return pressed;
	}

	static bool Pressable(GameObject go)
	{
		Vector3 scale = go.transform.localScale;
		BoxCollider box = go.GetComponent<BoxCollider>();
		BoxCollider2D box2D = go.GetComponent<BoxCollider2D>();
		return box != null && box.size.x * scale.x != 0f && box.size.y * scale.y != 0f
			|| box2D != null && box2D.size.x * scale.x != 0f && box2D.size.y * scale.y != 0f;
	}

	static void Show(string name)
	{
		GameObject go = GameObject.Find(name) ?? Levels.Made(name);
		if (go == null)
		{
			Console.WriteLine("no object " + name);
			return;
		}
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		string spriteName = sprite == null || sprite.spriteId < 0 ? "none" : sprite.Collection.spriteNames[sprite.spriteId];
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1}, position {2}, scale {3}, rotation {4:F1}, sprite {5}",
			name, go.activeInHierarchy ? "active" : "inactive", go.transform.position, go.transform.localScale, go.transform.eulerAngles.z, spriteName));
	}
}

/// <summary>
/// An item in a dressing level's scroll panel: on release it calls the controller's Creat_*Obj
/// with its number, as a UI button's On Click does there.
/// </summary>
public class ItemButton : MonoBehaviour
{
	public GameObject target;
	public string method;
	public int number;

	void OnMouseUp()
	{
		target.SendMessage(method, number);
	}
}
