/*
 * Checks the branches that turn the player away: a drill site entered out of turn or without down,
 * a harvester that is raised, on another level, or hit by a repeat or untagged collider, and crane
 * buttons pressed out of step. Each test drives SceneTest's scene as JobTests does and checks that
 * nothing moved on.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, where a branch turns a player away.</summary>
public class RuleTests : SceneTest
{
	[Fact]
	public void DrillSiteWaitsForItsTurnAndForDownBeforeDri()
	{
		Collider first = Scene.Site<drill>("Mission");
		Collider second = Scene.Site<drill2>("Mission1");
		GameObject truck = Find("Model_Trucks_Flatbed");
		ParticleSystem dust = Find("pp").GetComponent<ParticleSystem>();

		// In Mission1 while b is 1, the truck stays free, down stays disabled and marker 1 stays
		// shown.
		Scene.Play(Scene.Step, truck, "OnTriggerStay", second);
		Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
		Assert.False(Find("down").GetComponent<tk2dButton>().enabled);
		Assert.False(Huds[1].Hide);

		Scene.Play(Scene.Step, truck, "OnTriggerStay", first);
		// dri comes before down here, and 6 s later there is no dust, the whole rock remains and b
		// is still 1.
		Scene.Press("dri");
		Scene.Play(6, truck, "OnTriggerStay", first);
		Assert.False(dust.isPlaying);
		Assert.NotNull(Find("Mission whole"));
		Assert.Equal(1, GameManager.Instance.b);

		// Pressing down afterwards starts the dust within one frame.
		Scene.Press("down");
		Scene.Play(Scene.Step, truck, "OnTriggerStay", first);
		Assert.True(dust.isPlaying);
	}

	[Fact]
	public void HarvestCountsEachColliderOnceOnItsLevelWhileLowered()
	{
		GameObject harvester = Scene.Make("harvester");
		harvester.AddComponent<game>().before = Scene.Make("before");
		Collider first = Scene.Make("colider1", "Mission").AddComponent<BoxCollider>();
		GameManager.Instance.i_CurrentLevel = 2;

		harvester.SendMessage("OnTriggerEnter", first);
		// The harvester has not been lowered, so game.i stays 0.
		Assert.Equal(0, game.i);

		Scene.Press("lower");
		GameManager.Instance.i_CurrentLevel = 3;
		harvester.SendMessage("OnTriggerEnter", first);
		// Lowered but on level 3, game.i still stays 0.
		Assert.Equal(0, game.i);

		GameManager.Instance.i_CurrentLevel = 2;
		harvester.SendMessage("OnTriggerEnter", Scene.Make("colider2").AddComponent<BoxCollider>());
		harvester.SendMessage("OnTriggerEnter", first);
		harvester.SendMessage("OnTriggerEnter", first);
		// An untagged colider2 and a repeated colider1 add nothing beyond the first colider1.
		Assert.Equal(1, game.i);
	}

	[Fact]
	public void CraneStepsWaitForTheirOwnButtons()
	{
		Collider colliders;
		cranePosition crane = Crane(out colliders);
		Scene.Play(Scene.Step, crane.gameObject, "OnTriggerStay", colliders);
		Scene.Press("cut1");
		Scene.Press("left");
		Scene.Play(1, crane.gameObject, "OnTriggerStay", colliders);
		// Pressing cut1 and left out of step leaves crane.i at 1 and only the first hint shown.
		Assert.Equal(1, crane.i);
		Assert.Equal(new[] { "arrowpoint11" }, ShownHints());
	}
}
