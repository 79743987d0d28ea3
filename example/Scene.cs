// The scene's part, for the example and the tests: the engine would load these objects with the
// level and deliver the physics messages; here they are made under the names the scripts look up,
// and the player's taps go through the buttons.
using System.Reflection;
using UnityEngine;

public static class Scene
{
	/// <summary>The length of a frame, one physics step.</summary>
	public const float Step = 0.02f;

	public static GameObject Make(string name, string tag = "Untagged", bool active = true)
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// Empties the scene and makes what the levels share: GamePlay with the level-complete dialog,
	/// GameManager with the level objects, the HUD's 17 markers, the flatbed, the buttons aimed at
	/// GamePlay's handlers, the hint arrows, the scrolling road, the drill rig and its dust.
	/// </summary>
	public static void Build()
	{
		Engine.Clear();
		GameObject gamePlay = Make("GamePlay");
		gamePlay.AddComponent<GameController>().levelComplete = Make("LevelComplete", active: false);
		GameManager gm = Make("GameManager").AddComponent<GameManager>();
		foreach (FieldInfo f in typeof(GameManager).GetFields())
			if (f.FieldType == typeof(GameObject))
				f.SetValue(gm, Make(f.Name, active: f.Name == "go_Level1"));
		Make("HUD").AddComponent<bl_HudManager>().Huds = new bl_HudManager.Hud[17];
		Make("Model_Trucks_Flatbed").AddComponent<Rigidbody>();
		// Each button with its handler; the sites switch the first five on, the last two start on.
		string[] buttons = { "down", "Down", "dri", "Drill", "cut1", "Cut", "left", "Left", "dumb", "Dump", "lower", "Lower", "PauseBtn", null };
		for (int n = 0; n < buttons.Length; n += 2)
		{
			GameObject b = Make(buttons[n]);
			b.AddComponent<MeshRenderer>().enabled = n >= 10;
			tk2dButton t = b.AddComponent<tk2dButton>();
			t.enabled = n >= 10;
			t.target = gamePlay;
			t.message = buttons[n + 1];
		}
		foreach (string a in new[] { "arrowpoint11", "arrowpoint21", "arrowpoint31", "Arrow4" })
			Make(a).AddComponent<MeshRenderer>().enabled = false;
		foreach (string r in new[] { "Rectangle001", "Rectangle003" })
		{
			GameObject road = Make(r);
			road.AddComponent<MeshRenderer>();
			road.AddComponent<repeattex>().scrollSpeed = 1;
		}
		Make("machine");
		Make("pp").AddComponent<ParticleSystem>();
	}

	/// <summary>
	/// Puts a drill site's script on the flatbed, with the close-up camera and the whole and broken
	/// rock the scene gives it, named after the site, and returns the site's collider.
	/// </summary>
	public static Collider Site<T>(string tag) where T : MonoBehaviour, new()
	{
		T site = GameObject.Find("Model_Trucks_Flatbed").AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject))
			{
				bool whole = f.Name == "rock" || f.Name == "rocked";
				f.SetValue(site, Make(tag + (whole ? " whole" : f.Name.StartsWith("camer") ? " camera" : " broken"), active: whole));
			}
		return Make(tag, tag).AddComponent<BoxCollider>();
	}

	public static void Press(string button)
	{
		GameObject.Find(button).GetComponent<tk2dButton>().Press();
	}

	/// <summary>Plays frames for that long; where a receiver is named, it gets the message with other before each frame, as physics would send it.</summary>
	public static void Play(float seconds, GameObject receiver = null, string message = null, Collider other = null)
	{
		for (float t = Step / 2; t < seconds; t += Step)
		{
			if (receiver != null) receiver.SendMessage(message, other);
			Engine.Frame(Step);
		}
	}

	public static bool Complete
	{
		get { return GameObject.Find("GamePlay").GetComponent<GameController>().levelComplete.activeSelf; }
	}

	/// <summary>
	/// The player at one drill site: the flatbed stands in it, down and then dri are pressed, and it
	/// stays until the truck is freed or the level is complete (20 s at most), then drives on for 2 s.
	/// </summary>
	public static void Drill(Collider site)
	{
		GameObject truck = GameObject.Find("Model_Trucks_Flatbed");
		Play(Step, truck, "OnTriggerStay", site);
		Press("down");
		Play(Step, truck, "OnTriggerStay", site);
		Press("dri");
		for (int n = 0; n < 1000 && truck.GetComponent<Rigidbody>().isKinematic && !Complete; n++)
			Play(Step, truck, "OnTriggerStay", site);
		Play(2);
	}
}
