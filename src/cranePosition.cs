/*
 * Walks the player through a crane tutorial while a trigger contact lasts. The first stay call
 * from an object named Colliders freezes Model_Trucks_Flatbed at pos and rot, enables the crane
 * buttons and shows the first arrow. After that, counter i moves the arrow hints forward as
 * GameManager's up, cut and left flags change, and wait and wait2 finish the last steps on timers.
 */
using UnityEngine;

public class cranePosition : MonoBehaviour
{
	public Vector3 pos;
	public Vector3 rot;
	public bool stopTrigger;
	public GameObject camer;
	/// <summary>
	/// Tutorial step, 1 to 6; setup hides HUD entry 10 only while it is 1, and wait sets it to 6.
	/// </summary>
	public int i = 1;
	void Start(){
		stopTrigger = false;

	}
	void Update () {
	
	}
	void OnTriggerStay(Collider other){
		if(other.gameObject.name=="Colliders"){
			// stopTrigger limits this setup to the first stay call; Start resets it to false.
			if(!stopTrigger){
				Debug.Log("111");
				camer.SetActive(true);
				if(i == 1){
		     		bl_HudManager.instance.Huds[10].Hide = true;
				}
				GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("cut1").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("left").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("cut1").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;
				GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;
				GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0f;
				GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0f;
				GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
				stopTrigger = true;
			}

		}
		// The step checks sit outside the name test, so any collider that stays advances them.
		// Example: with i at 1, pressing up swaps arrowpoint11 for arrowpoint21 and sets i to 2;
		// step 3 then waits for up to turn false again.
		if(i== 1){
			if(GameManager.Instance.up){
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
				i = 2;
			}
		
		}else if(i== 2){
			if(GameManager.Instance.cut){
				Debug.Log("arrow");
				GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
				i = 3;
			}
			
		}else if(i == 3){
			if(GameManager.Instance.up == false){
				Debug.Log("arrow1");
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("arrowpoint31").GetComponent<MeshRenderer>().enabled = true;
				i = 4;
			}
		}else if(i == 4){
		Debug.Log("arrow2");
			if(GameManager.Instance.left){
				GameObject.Find("arrowpoint31").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("Arrow4").GetComponent<MeshRenderer>().enabled = true;
				i = 5;
			}
		}else if(i == 5){
			// Runs on every stay call while i is 5, so Invoke queues another wait on each physics
			// step until one of them sets i to 6.
			Invoke("wait",2f);
			GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
		}else if(i == 6){
			Invoke("wait2",3f);
		}
	}
	void wait(){
		GameObject.Find("Arrow4").GetComponent<MeshRenderer>().enabled = false;
		i = 6;
	}
	void wait2(){
		GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
	}
}
