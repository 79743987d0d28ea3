using UnityEngine;

/// <summary>
/// The game's shared state: the button states the handlers in GameController set, b, the drill site
/// whose turn it is (every level starts at 1), i, set beside b as each site hands on, the harvest
/// level being played and the level objects the drill sites switch on.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;
	public bool up;
	public bool cut;
	public bool left;
	public bool dum;
	public bool hurryup;
	public int b = 1;
	public int i;
	public int i_CurrentLevel;
	public GameObject go_Level1;
	public GameObject go_Level11;
	public GameObject go_Level12;
	public GameObject go_Level21;
	public GameObject go_Level31;
	public GameObject go_Level41;
	public GameObject go_Level42;
	public GameObject go_Level71;
	public GameObject go_Level72;
	public GameObject go_Level73;
	public GameObject go_Level74;

	void Awake(){
		Instance = this;
	}
}
