// Stand-in for the HUD marker manager (bl_HudManager), which can't be had here: the scene sets
// Huds, one entry a marker, and the scripts hide and show them.
using UnityEngine;

public class bl_HudManager : MonoBehaviour
{
	public struct Hud
	{
		public bool Hide;
	}

	public static bl_HudManager instance;
	public Hud[] Huds = new Hud[0];

	void Awake()
	{
		instance = this;
	}
}
