/*
 * Plays each job of the game on the scene that Scene.Build makes: the drill levels through
 * DrillLevel, the crane, cutter, loader and dump car, the harvest levels through Harvest, then the
 * harvester bit, the game-over slide and the road. Input arrives as the player and the engine
 * would give it. Scene.Press stands for a tap and does nothing on a disabled button, while
 * Scene.Play and SendMessage deliver frames and trigger messages. Results are read through Find,
 * which sees only active objects, so NotNull means an object is shown and Null means it is hidden
 * or destroyed.
 */
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game, played through the buttons and the trigger messages.</summary>
public class JobTests : SceneTest
{
	// Drills the sites in turn: after each its rock is broken, the rig raised once, its marker
	// hidden and, before the last, b and the next marker moved on; after the last the
	// level-complete dialog is up.
	static void DrillLevel(int hud, params Collider[] sites)
	{
		// The 17 markers are used as 0 to 2, 3 to 4, 5 to 6, 7 to 9 and 12 to 16 by the drill
		// levels below, 10 by the crane and 11 by the dump car.
		for (int n = 0; n < Huds.Length; n++)
			Huds[n].Hide = n != hud;
		Transform machine = Find("machine").transform;
		for (int k = 0; k < sites.Length; k++)
		{
			// This is checked before every site, so only the final site may bring the dialog up.
			Assert.False(Scene.Complete);
			// The scene's animation lowers the rig at each site, once the last raise has ended.
			Scene.Play(Scene.Step);
			// Resetting the rig to 0 makes the -25 checked afterwards depend on this site's run
			// alone.
			machine.localEulerAngles.x = 0;
			Scene.Drill(sites[k]);
			Assert.Equal(-25, machine.localEulerAngles.x, 2);
			// Site names the rocks after the site's tag and makes the broken one inactive and the
			// whole one active, so these two checks need the site to have swapped them.
			Assert.NotNull(Find(sites[k].tag + " broken"));
			Assert.Null(Find(sites[k].tag + " whole"));
			// With hud 0 and three sites, Mission hides marker 0 and shows marker 1, then Mission1
			// hides marker 1 and shows marker 2.
			Assert.True(Huds[hud + k].Hide);
			if (k + 1 < sites.Length)
				Assert.False(Huds[hud + k + 1].Hide);
			// For three sites, b goes to 2 and then 3, and after Mission2 it stays at Min(4, 3) =
			// 3.
			Assert.Equal(System.Math.Min(k + 2, sites.Length), GameManager.Instance.b);
		}
		Assert.True(Scene.Complete);
	}

	[Fact]
	public void DrillLevelMission()
	{
		// Each Site call adds another script to the flatbed, so every trigger message from
		// Scene.Drill reaches all of them, together with the collider of the site being drilled.
		DrillLevel(0, Scene.Site<drill>("Mission"), Scene.Site<drill2>("Mission1"), Scene.Site<drill3>("Mission2"));
	}

	[Fact]
	public void DrillLevelMission3()
	{
		DrillLevel(3, Scene.Site<drill4>("Mission3"), Scene.Site<drill5>("Mission31"));
	}

	[Fact]
	public void DrillLevelMission32()
	{
		DrillLevel(5, Scene.Site<drill7>("Mission32"), Scene.Site<drill6>("Mission33"));
	}

	[Fact]
	public void DrillLevelMission4()
	{
		DrillLevel(7, Scene.Site<drill8>("Mission4"), Scene.Site<drill9>("Mission41"), Scene.Site<drill10>("Mission42"));
	}

	[Fact]
	public void DrillLevelMission7()
	{
		// Five sites starting at marker 12 end at marker 16, the last of the 17 that Build makes.
		DrillLevel(12, Scene.Site<drill12>("Mission7"), Scene.Site<drill11>("Mission71"), Scene.Site<drill13>("Mission72"),
			Scene.Site<drill14>("Mission73"), Scene.Site<drill15>("Mission74"));
	}

	[Fact]
	public void CraneSpotLocksTheTruckAndLeadsThroughTheSteps()
	{
		Collider colliders;
		cranePosition crane = Crane(out colliders);
		GameObject truck = Find("Model_Trucks_Flatbed");
		// Play(Scene.Step) runs exactly one frame, because its loop starts at half a step.
		Scene.Play(Scene.Step, crane.gameObject, "OnTriggerStay", colliders);
		Assert.True(truck.GetComponent<Rigidbody>().isKinematic);
		// The 2 is the y of the pos that Crane sets.
		Assert.Equal(2, truck.transform.localPosition.y);
		Assert.True(Huds[10].Hide);
		Assert.Equal(new[] { "arrowpoint11" }, ShownHints());
		// The array holds pairs: a button to press, then the only hint that may show after it.
		string[] steps = { "down", "arrowpoint21", "cut1", "arrowpoint11", "down", "arrowpoint31", "left", "Arrow4" };
		for (int n = 0; n < steps.Length; n += 2)
		{
			Scene.Play(0.5f, crane.gameObject, "OnTriggerStay", colliders);
			// Before the four presses crane.i is 1, 2, 3 and 4, and after them it is 2, 3, 4 and
			// 5.
			Assert.Equal(n / 2 + 1, crane.i);
			// Build leaves down, cut1 and left disabled, so each press counts only if the crane
			// has switched that button on during the half second before it.
			Scene.Press(steps[n]);
			Scene.Play(Scene.Step, crane.gameObject, "OnTriggerStay", colliders);
			Assert.Equal(new[] { steps[n + 1] }, ShownHints());
			Assert.Equal(n / 2 + 2, crane.i);
		}
		// Another 2.1 s bring crane.i to 6 with arrowpoint21 shown, and 3.1 s after that no hint
		// is shown.
		Scene.Play(2.1f, crane.gameObject, "OnTriggerStay", colliders);
		Assert.Equal(6, crane.i);
		Assert.Equal(new[] { "arrowpoint21" }, ShownHints());
		Scene.Play(3.1f, crane.gameObject, "OnTriggerStay", colliders);
		Assert.Empty(ShownHints());
	}

	[Fact]
	public void CutterCutsOneRockALoad()
	{
		drill1 cutter = Scene.Make("cutter").AddComponent<drill1>();
		// The rocks and the loaded truck start inactive, so Find sees them only once the cutter
		// shows them.
		cutter.rock1 = Scene.Make("rock1", active: false);
		cutter.rock2 = Scene.Make("rock2", active: false);
		cutter.truck = Scene.Make("loaded truck", active: false);
		Scene.Make("cutt");
		Scene.Make("truckbody");
		Scene.Make("child");
		GameObject loader = Scene.Make("loader");
		loader.AddComponent<truck>();
		// Build leaves cut1 disabled, so it is switched on by hand, and the flatbed starts
		// kinematic so the test can see it released.
		Find("cut1").GetComponent<tk2dButton>().enabled = true;
		Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
		Collider first = Scene.Make("rock A", "rock").AddComponent<BoxCollider>();
		Collider second = Scene.Make("rock B", "rock").AddComponent<BoxCollider>();

		// cut toggles, so the three cut1 presses leave it true, then false, then true again.
		Scene.Press("cut1");
		Scene.Play(Scene.Step, cutter.gameObject, "OnTriggerStay", first);
		Assert.Null(Find("rock A"));
		Assert.NotNull(Find("rock1"));
		Assert.NotNull(Find("loaded truck"));
		Assert.False(Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic);
		// A second rock in the same load is left in place.
		Scene.Play(Scene.Step, cutter.gameObject, "OnTriggerStay", second);
		Assert.NotNull(Find("rock B"));

		Scene.Press("cut1");
		// The load is delivered while cut is false, which the next test shows the loader requires,
		// and rock B is cut only after that delivery and the next press.
		loader.SendMessage("OnTriggerEnter", Scene.Make("temprock", "temprock").AddComponent<BoxCollider>());
		Scene.Press("cut1");
		Scene.Play(Scene.Step, cutter.gameObject, "OnTriggerStay", second);
		Assert.Null(Find("rock B"));
		Assert.NotNull(Find("rock2"));
	}

	[Fact]
	public void TruckLoadsOnceReleasedAndEverySecondLoadEndsTheLevel()
	{
		GameObject loader = Scene.Make("loader");
		loader.AddComponent<truck>();
		Transform body = Scene.Make("truckbody").transform;
		Scene.Make("child");
		Scene.Make("child1");
		Find("cut1").GetComponent<tk2dButton>().enabled = true;
		Collider load = Scene.Make("temprock", "temprock").AddComponent<BoxCollider>();
		Scene.Press("cut1");
		// che is set by hand so the test can see which delivery clears it.
		drill1.che = true;

		// With cut true after a single press, the load is refused: child gets no parent and che
		// stays set.
		loader.SendMessage("OnTriggerEnter", load);
		Assert.Null(Find("child").transform.parent);
		Assert.True(drill1.che);

		// The second press makes cut false, so the load goes onto truckbody with a Rigidbody, che
		// is cleared and the level is not yet complete.
		Scene.Press("cut1");
		loader.SendMessage("OnTriggerEnter", load);
		Assert.Same(body, Find("child").transform.parent);
		Assert.NotNull(Find("child").GetComponent<Rigidbody>());
		Assert.False(drill1.che);
		Assert.False(Scene.Complete);

		// A further delivery, with che still false, puts child1 on the body and brings up the
		// dialog.
		loader.SendMessage("OnTriggerEnter", load);
		Assert.Same(body, Find("child1").transform.parent);
		Assert.True(Scene.Complete);
	}

	[Fact]
	public void DumpCarTipsTheLoadOnceDumbIsPressed()
	{
		GameObject car = Scene.Make("Model_Cars_SUV ");
		car.AddComponent<Rigidbody>();
		car.AddComponent<truckdown>().camer1 = Scene.Make("dump camera", active: false);
		Scene.Make("rock99");
		BoxCollider tech = Scene.Make("tech").AddComponent<BoxCollider>();
		Collider spot = Scene.Make("dump spot", "Mission6").AddComponent<BoxCollider>();

		// During 1.5 s (75 frames) on the spot the car is locked and marker 11 is hidden, but
		// rock99 gets no Rigidbody before dumb is pressed.
		Scene.Play(1.5f, car, "OnTriggerStay", spot);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Assert.True(Huds[11].Hide);
		Assert.Null(Find("rock99").GetComponent<Rigidbody>());
		Assert.False(Scene.Complete);

		// Build leaves dumb disabled, so this press counts only if the button was switched on
		// during those first 1.5 s.
		Scene.Press("dumb");
		Scene.Play(0.5f, car, "OnTriggerStay", spot);
		Assert.NotNull(Find("rock99").GetComponent<Rigidbody>());
		Assert.True(tech.enabled);
		Assert.False(Scene.Complete);
		// Between 0.5 and 1.1 s after the press, tech is switched off and the dialog comes up.
		Scene.Play(0.6f, car, "OnTriggerStay", spot);
		Assert.False(tech.enabled);
		Assert.True(Scene.Complete);
		// Dismissed, the dialog stays down while the car stays on the spot.
		Find("GamePlay").GetComponent<GameController>().levelComplete.SetActive(false);
		Scene.Play(1.1f, car, "OnTriggerStay", spot);
		Assert.False(Scene.Complete);
	}

	// Lowers the harvester and enters the colliders in turn: BeforeComplete slides in and before
	// hides from the panel count on, and the last one stops Harverest and ends the level.
	static void Harvest<T>(int level, int panelAt, params string[] colliders) where T : MonoBehaviour, new()
	{
		// The level has to match, since RuleTests show game ignoring an entry made on another
		// level.
		GameManager.Instance.i_CurrentLevel = level;
		Scene.Make("Harverest").AddComponent<Rigidbody>();
		Transform panel = Scene.Make("BeforeComplete").transform;
		// The panel starts at x = 500 so that its move to 0 can be seen.
		panel.localPosition.x = 500;
		GameObject before = Scene.Make("before");
		GameObject harvester = Scene.Make("harvester");
		// Each harvester is a different class with its own before field, so the field is set
		// through reflection.
		typeof(T).GetField("before").SetValue(harvester.AddComponent<T>(), before);
		// Build leaves lower enabled, so this press turns down1 on.
		Scene.Press("lower");
		for (int n = 1; n <= colliders.Length; n++)
		{
			Assert.False(Scene.Complete);
			harvester.SendMessage("OnTriggerEnter", Scene.Make(colliders[n - 1], "Mission").AddComponent<BoxCollider>());
			Scene.Play(1.1f);
			// For level 2 with panelAt 3, the panel stays at 500 and before shows after colider1
			// and colider2. From colider3 on, the panel is at 0 and before is hidden, and colider4
			// ends the level.
			Assert.Equal(n < panelAt ? 500 : 0, panel.localPosition.x);
			Assert.Equal(n < panelAt, before.activeSelf);
		}
		Assert.True(Find("Harverest").GetComponent<Rigidbody>().isKinematic);
		Assert.True(Scene.Complete);
	}

	[Fact]
	public void HarvestLevel2()
	{
		Harvest<game>(2, 3, "colider1", "colider2", "colider3", "colider4");
	}

	[Fact]
	public void HarvestLevel3()
	{
		Harvest<game1>(3, 6, "colider11", "colider21", "colider31", "colider41", "colider12", "colider22", "colider33", "colider44");
	}

	[Fact]
	public void HarvestLevel5()
	{
		Harvest<game2>(5, 11, "colider13", "colider23", "colider34", "colider42", "colider14", "colider24", "colider35",
			"colider43", "colider15", "colider25", "colider36", "colider45", "colider40");
	}

	[Fact]
	public void HarvestLevel6()
	{
		Harvest<game3>(6, 11, "colider16", "colider26", "colider37", "colider46", "colider17", "colider27", "colider38",
			"colider47", "colider18", "colider28", "colider39", "colider48", "colider50");
	}

	[Fact]
	public void HarvestLevel8()
	{
		// These are colider51 to colider66, and the panel moves from the 12th, colider62.
		string[] colliders = new string[16];
		for (int n = 0; n < 16; n++)
			colliders[n] = "colider" + (51 + n);
		Harvest<game4>(8, 12, colliders);
	}

	[Fact]
	public void HarvesterDrillSpinsWhileLowered()
	{
		Transform bit = Scene.Make("drill").transform;
		Scene.Make("harvester").AddComponent<gamewin>();
		// Half a second is 25 frames, and with the harvester raised it leaves the bit unturned.
		Scene.Play(0.5f);
		Assert.Equal(0, bit.eulerAngles.y);
		Scene.Press("lower");
		Scene.Play(0.5f);
		// Lowered, the same 25 frames of 0.02 s turn the bit to 200 degrees; raised again, it
		// stays there.
		Assert.Equal(200, bit.eulerAngles.y, 2);
		Scene.Press("lower");
		Scene.Play(0.5f);
		Assert.Equal(200, bit.eulerAngles.y, 2);
	}

	[Fact]
	public void RunnerSlidesGameOverIn()
	{
		Transform goat = Scene.Make("GOAT").transform;
		GameObject trigger = Scene.Make("game over");
		trigger.AddComponent<gameoverTrigger>();
		// An untagged collider leaves GOAT at 0 for 4.1 s, while a runner-tagged one starts the
		// slide.
		trigger.SendMessage("OnTriggerEnter", Scene.Make("car").AddComponent<BoxCollider>());
		Scene.Play(4.1f);
		Assert.Equal(0, goat.localPosition.x);
		trigger.SendMessage("OnTriggerEnter", Scene.Make("runner", "runner").AddComponent<BoxCollider>());
		Scene.Play(2);
		// After 2 s the x is strictly between 1 and 44, and by 4.1 s it rests at 45.
		Assert.InRange(goat.localPosition.x, 1, 44);
		Scene.Play(2.1f);
		Assert.Equal(45, goat.localPosition.x);
	}

	[Fact]
	public void RoadScrollsUntilADrillSiteStopsIt()
	{
		Material road = Find("Rectangle001").GetComponent<Renderer>().material;
		Scene.Play(1);
		// 50 frames of 0.02 s at scrollSpeed 1 move the offset by 1.
		Assert.Equal(1, road.mainTextureOffset.y, 3);
		Collider site = Scene.Site<drill>("Mission");
		Scene.Play(1, Find("Model_Trucks_Flatbed"), "OnTriggerStay", site);
		// One frame at speed 1 would add 0.02 and fail this three-decimal check, so the first stay
		// message must already stop the road.
		Assert.Equal(1, road.mainTextureOffset.y, 3);
		Assert.Equal(0, Find("Rectangle003").GetComponent<repeattex>().scrollSpeed);
	}
}
