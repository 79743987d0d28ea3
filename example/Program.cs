// The start: plays the first drill level, its sites Mission, Mission1 and Mission2, as the engine
// and the player would, to the level-complete dialog. Every rule comes from src/.
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		Scene.Build();
		Collider[] sites = { Scene.Site<drill>("Mission"), Scene.Site<drill2>("Mission1"), Scene.Site<drill3>("Mission2") };
		foreach (Collider site in sites)
			Scene.Drill(site);
		Debug.Log("b = " + GameManager.Instance.b + ", level-complete dialog shown: " + Scene.Complete);
		return Scene.Complete ? 0 : 1;
	}
}
