using UnityEngine;

/// <summary>
/// On the GamePlay object. Each tk2dButton the player presses sends its message here: one handler a
/// button. drilldown and down1 are static, so every script reads them without a reference.
/// </summary>
public class GameController : MonoBehaviour
{
	public static bool drilldown;
	public static bool down1;
	public GameObject levelComplete;

	public void ShowLevelCompleteDialog(){
		levelComplete.SetActive(true);
	}
	// down: lowers or raises the drill or crane.
	public void Down(){
		GameManager.Instance.up = !GameManager.Instance.up;
	}
	// dri: starts drilling.
	public void Drill(){
		drilldown = true;
	}
	// cut1: grips or releases the rock.
	public void Cut(){
		GameManager.Instance.cut = !GameManager.Instance.cut;
	}
	// left: swings the crane over the truck.
	public void Left(){
		GameManager.Instance.left = true;
	}
	// dumb: tips the dump car.
	public void Dump(){
		GameManager.Instance.dum = true;
	}
	// The harvester's button lowers or raises it.
	public void Lower(){
		down1 = !down1;
	}
}
