using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each level's objects as its scene would hold them: the objects the scripts look up,
/// with their components and the fields the inspector would set. Art is blank: a sprite is its
/// name. Objects kept across loads (Puppy1 from level 4, Puppy2 from level 5) are not made again.
/// </summary>
public static class Levels
{
	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	public static void Register()
	{
		EngineHost.Register(0, Menu);
		EngineHost.Register(1, Mix);
		EngineHost.Register(2, RollAndCut);
		EngineHost.Register(3, Bake);
		EngineHost.Register(4, Dress);
		EngineHost.Register(5, DressAgain);
		EngineHost.Register(6, Feed);
	}

	/// <summary>
	/// An object the builders made, active or not, while it lives.
	/// </summary>
	public static GameObject Made(string name)
	{
		GameObject go;
		return made.TryGetValue(name, out go) && !go.destroyed ? go : null;
	}

	static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0f);
		made[name] = go;
		return go;
	}

	static GameObject Sprite(GameObject go, params string[] others)
	{
		string[] names = new string[others.Length + 1];
		names[0] = go.name;
		others.CopyTo(names, 1);
		go.AddComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData(names);
		return go;
	}

	static GameObject Asset(string name, float scale, params string[] others)
	{
		GameObject asset = Sprite(EngineHost.MakeAsset(name), others);
		asset.transform.localScale = new Vector3(scale, scale, 1f);
		return asset;
	}

	static GameObject Button(GameObject go, GameObject target, string message, float size)
	{
		go.AddComponent<BoxCollider>().size = new Vector3(size, size, 0f);
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return go;
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names)
			Make(name).AddComponent<AudioSource>();
	}

	static void Particles(params string[] names)
	{
		foreach (string name in names)
			Make(name).AddComponent<ParticleSystem>();
	}

	static GameObject Controller<T>(string name) where T : MonoBehaviour
	{
		GameObject scene = Make(name);
		scene.AddComponent<T>();
		return scene;
	}

	/// <summary>
	/// Starts at scale 0 with collider size 0 and a disabled ButtonEffect.
	/// </summary>
	static void NextButton(GameObject scene)
	{
		GameObject next = Sprite(Button(Make("Next_Button", 2.4f, 3.8f), scene, "next_scene", 0f));
		next.transform.localScale = new Vector3(0f, 0f, 1f);
		next.AddComponent<ButtonEffect>().enabled = false;
	}

	static void Draggable(string name, float x, float y, params string[] others)
	{
		Sprite(Make(name, x, y), others).AddComponent<BoxCollider2D>();
	}

	static GameObject[] Assets(string name, int count)
	{
		GameObject[] assets = new GameObject[count];
		for (int i = 0; i < count; i++)
			assets[i] = Asset(name + "-" + (i + 1), 0f);
		return assets;
	}

	/// <summary>
	/// A scroll panel under the main panel, inactive, holding the items that call method.
	/// </summary>
	static ScrollRect Panel(string name, GameObject main, GameObject scene, string item, string method, int count)
	{
		GameObject panel = Make(name, 0f, -3.2f, main);
		for (int i = 1; i <= count; i++)
		{
			GameObject button = Sprite(Make(item + "_Item" + i, -4.5f + i * 0.8f, -3.2f, panel));
			button.AddComponent<BoxCollider2D>();
			ItemButton click = button.AddComponent<ItemButton>();
			click.target = scene;
			click.method = method;
			click.number = i;
		}
		panel.SetActive(false);
		return panel.AddComponent<ScrollRect>();
	}

	static void Pause(GameObject scene)
	{
		Sprite(Make("P_Bg")).transform.localScale = new Vector3(0f, 0f, 0f);
		Sprite(Button(Make("Paused_Menu", 4.6f, 3.3f), scene, "Paused_Fun", 1f));
		Sprite(Button(Make("P_Resume_X", 1.9f, 1.9f), scene, "Resume_Fun", 1f)).GetComponent<tk2dButton>().enabled = false;
	}

	static void Menu()
	{
		GameObject scene = Controller<Scene0>("SceneNo0");
		Sounds("Bg_Sound", "Button_Sound");
		made["Bg_Sound"].AddComponent<BgSoundScript>();
		made["Bg_Sound"].GetComponent<AudioSource>().Play();
		Sprite(Button(Make("Play_Button", 0f, -1f), scene, "play_btn", 1f)).AddComponent<PlayButtonTween>();
		Sprite(Make("Sun", 3.6f, 2.6f)).AddComponent<Rotation>();
	}

	static void Mix()
	{
		NextButton(Controller<Scene1>("SceneNo1"));
		Draggable("Flour", 1.6f, 2.3f);
		Draggable("Water_Bottle", 3.2f, 2.3f);
		Draggable("Wheat", 1.6f, 0.3f);
		Draggable("Milk", 3.2f, 0.3f, "milk-bottle-with-out-cap");
		Draggable("Egg", 1.6f, -1.7f);
		Draggable("Mixer", 10f, -1.7f);
		Sounds("Button_Sound", "Winning_Sound");
		Particles("Particle1", "Particle2", "Particle3");
	}

	static void RollAndCut()
	{
		GameObject scene = Controller<Scene2>("SceneNo2");
		Scene2 roll = scene.GetComponent<Scene2>();
		roll.foot_prefab = Asset("foot", 1f);
		roll.bone_prefab = Asset("bone", 1f);
		roll.round_prefab = Asset("round", 1f);
		roll.cat_prefab = Asset("cat", 1f);
		roll.hi = Sprite(Make("Hand_Hint", 1.5f, 1.5f));
		roll.hi.SetActive(false);
		Draggable("Roller", 0f, 3.78f);
		Sprite(Make("Hand_Indication", 1.5f, 2.5f));
		Sprite(Make("Mixer", -0.08f, -0.36f));
		string[] cutters = { "foot_shape", "bone_shape", "round_shape", "cat_shape" };
		for (int i = 0; i < 4; i++)
			Sprite(Button(Make("Shape" + (i + 1), -8f, 3.84f), scene, cutters[i], 1f));
		Make("Prefab_Holder");
		Sounds("Button_Sound", "Winning_Sound");
		Particles("Particle1", "Particle2", "Particle3");
		NextButton(scene);
	}

	static void Bake()
	{
		GameObject scene = Controller<Scene3>("SceneNo3");
		Scene3 bake = scene.GetComponent<Scene3>();
		string[] biscuits = { "biscuit-1", "biscuit-2", "biscuit-3", "biscuit-4" };
		bake.foot_prefab = Asset("foot", 1f, biscuits);
		bake.bone_prefab = Asset("bone", 1f, biscuits);
		bake.round_prefab = Asset("round", 1f, biscuits);
		bake.cat_prefab = Asset("cat", 1f, biscuits);
		bake.oven_door = Sprite(Make("Oven_Door", -0.6f, -0.7f));
		bake.oven_door.SetActive(false);
		bake.hi = Sprite(Make("Hand_Hint", 3.2f, -2.2f));
		bake.hi.AddComponent<LeftArrowEffect>();
		bake.hi.SetActive(false);
		bake.hi2 = Make("Hand_Hint2");
		bake.hi3 = Make("Hand_Hint3");
		Sprite(Make("Tray", -0.6f, 0f)).AddComponent<Drag2>();
		Sprite(Button(Make("Oven_Button", 3.2f, -1.2f), scene, "onoffbutton", 1f), "button-off", "button-on");
		Sprite(Make("Bar_Cookie", -2.3f, -3.2f));
		Sounds("Oven_Button_Sound", "Loading_Bar_Sound", "Machine_Sound", "Timer_End", "Winning_Sound", "Button_Sound");
		Particles("Smoke_Particle", "Particle1", "Particle2", "Particle3");
		GameObject next = Sprite(Button(Make("Next_Button", 6f, 3.8f), scene, "next_scene", 1.36f));
		next.transform.localScale = new Vector3(0f, 0f, 1f);
	}

	static void Dress()
	{
		GameObject scene = Controller<Scene4>("SceneNo4");
		Scene4 dress = scene.GetComponent<Scene4>();
		dress.mainpanel = Make("Main_Panel");
		dress.scrollrect2 = Panel("Panel2", dress.mainpanel, scene, "Necklace", "Creat_NecklaceObj", 8);
		dress.scrollrect3 = Panel("Panel3", dress.mainpanel, scene, "Hat", "Creat_HatObj", 8);
		dress.panel2 = dress.scrollrect2.gameObject;
		dress.panel3 = dress.scrollrect3.gameObject;
		dress.Necklace_Array = Assets("necklace", 8);
		dress.Hat_Array = Assets("hat", 8);
		if (GameObject.Find("Puppy1") == null)
		{
			GameObject puppy = Sprite(Make("Puppy1", -8f, -1.46f));
			Make("Necklace", -8f, -1.46f, puppy);
			Make("Hats", -8f, -1.46f, puppy);
		}
		Sprite(Button(Make("Neclace_Button", -4.3f, 1f), scene, "necklace_btn", 0f));
		Sprite(Button(Make("Hat_Button", -4.3f, -0.6f), scene, "hat_btn", 0f));
		Sprite(Button(Make("Cat_Button", -0.59f, -1.46f), scene, "cat", 1.5f));
		Pause(scene);
		Sounds("Pick_Sound", "Button_Sound", "Winning_Sound", "Cat_Sound");
		NextButton(scene);
	}

	static void DressAgain()
	{
		GameObject scene = Controller<Scene5>("SceneNo5");
		Scene5 dress = scene.GetComponent<Scene5>();
		dress.mainpanel = Make("Main_Panel");
		dress.scrollrect1 = Panel("Panel1", dress.mainpanel, scene, "Glasses", "Creat_GlassesObj", 10);
		dress.scrollrect2 = Panel("Panel2", dress.mainpanel, scene, "Necklace", "Creat_NecklaceObj", 10);
		dress.scrollrect3 = Panel("Panel3", dress.mainpanel, scene, "Hat", "Creat_HatObj", 11);
		dress.panel1 = dress.scrollrect1.gameObject;
		dress.panel2 = dress.scrollrect2.gameObject;
		dress.panel3 = dress.scrollrect3.gameObject;
		dress.Glasses_Array = Assets("glasses", 10);
		dress.Necklace_Array = Assets("necklace", 10);
		dress.Hat_Array = Assets("hat", 11);
		if (GameObject.Find("Puppy2") == null)
		{
			GameObject puppy = Sprite(Make("Puppy2", 8f, -1.7f));
			Make("Glasses2", 8f, -1.7f, puppy);
			Make("Necklace2", 8f, -1.7f, puppy);
			Make("Hats2", 8f, -1.7f, puppy);
		}
		Sprite(Button(Make("Glasses_Button", -4.3f, 1.8f), scene, "glasses_btn", 0f));
		Sprite(Button(Make("Neclace_Button", -4.3f, 0.4f), scene, "necklace_btn", 0f));
		Sprite(Button(Make("Hat_Button", -4.3f, -1f), scene, "hat_btn", 0f));
		Pause(scene);
		Sounds("Pick_Sound", "Button_Sound", "Winning_Sound");
		NextButton(scene);
	}

	static void Feed()
	{
		GameObject scene = Controller<Scene6>("SceneNo6");
		Scene6 feed = scene.GetComponent<Scene6>();
		feed.foot_cookie = Cookies(scene, "Foot_Cookie", "foot_shape_eat");
		feed.bone_cookie = Cookies(scene, "Bone_Cookie", "bone_shape_eat");
		feed.round_cookie = Cookies(scene, "Round_Cookie", "round_shape_eat");
		feed.cat_cookie = Cookies(scene, "Cat_Cookie", "cat_shape_eat");
		Sprite(Make("Bowl", 8f, -2.68f));
		GameObject again = Sprite(Button(Make("Re_Eat_Button", 0f, 2.5f), scene, "re_eat_btn", 0f));
		again.transform.localScale = new Vector3(0f, 0f, 1f);
		Sprite(Button(Make("Home_Button", -4.5f, 3.3f), scene, "home_btn", 1f));
		Sprite(Button(Make("Replay_Button", -3.5f, 3.3f), scene, "replay_btn", 1f));
		Sprite(Button(Make("RateUs_Button", -2.5f, 3.3f), scene, "rateus_btn", 1f));
		Sprite(Button(Make("Cat_Button", -2.12f, -0.92f), scene, "cat", 1.5f));
		Sounds("Button_Sound", "Eat_Sound", "Cat_Sound");
	}

	/// <summary>
	/// An inactive group of eight cookies by the bowl; a tap on the group sends message.
	/// </summary>
	static GameObject Cookies(GameObject scene, string name, string message)
	{
		GameObject group = Button(Make(name, 1.34f, -1.9f), scene, message, 2.5f);
		for (int i = 1; i <= 8; i++)
			Sprite(Make(name + i, 0.7f + (i - 1) % 4 * 0.4f, -1.7f - (i - 1) / 4 * 0.4f, group));
		group.SetActive(false);
		return group;
	}
}
