using UnityEngine;

/// <summary>
/// This class is used to manage the GameManger.
/// This class is singleton class.
/// </summary>
public class GameManager{
	/// <summary>
	/// Created on first use of Instance. It is a plain class, so its counters persist across scene
	/// loads.
	/// </summary>
	private static GameManager instance;
	public int roller_count;
	public int shape_selection;
	public int shape_count;
	public int ing_count;
	private GameManager(){
		
	}
	public static GameManager Instance{
		get{
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
    
}
