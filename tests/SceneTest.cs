using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the scripts' statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from the shared scene of Scene.Build, with the scripts' statics cleared.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		drill1.che = false;
		game.i = game1.i = game2.i = game3.i = game4.i = 0;
		GameController.drilldown = GameController.down1 = false;
		Scene.Build();
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static bl_HudManager.Hud[] Huds
	{
		get { return bl_HudManager.instance.Huds; }
	}

	protected static string[] ShownHints()
	{
		return new[] { "arrowpoint11", "arrowpoint21", "arrowpoint31", "Arrow4" }.Where(a => Find(a).GetComponent<MeshRenderer>().enabled).ToArray();
	}

	protected static cranePosition Crane(out Collider colliders)
	{
		cranePosition crane = Scene.Make("crane").AddComponent<cranePosition>();
		crane.camer = Scene.Make("crane camera", active: false);
		crane.pos = new Vector3(1, 2, 3);
		colliders = Scene.Make("Colliders").AddComponent<BoxCollider>();
		return crane;
	}
}
