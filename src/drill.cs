/*
 * Runs the first drilling target while the truck stays in a trigger tagged Mission. Each stay call
 * pins Model_Trucks_Flatbed at pos and rot, and when GameManager.b is 1 the first call also
 * freezes the truck and shows the down and drill controls. Holding up with
 * GameController.drilldown set starts a five-second DialogTimer that swaps the rocks and sets
 * check2. The next stay call then moves b to 2, enables drill2 and schedules wait, which releases
 * the truck and later removes the drill component. wait1 and wait2 hide the arrow and re-enable
 * the pause button.
 */
using UnityEngine;
using System.Collections;

public class drill : MonoBehaviour
{

	public Vector3 pos;
	public Vector3 rot;
	public GameObject camer;
	public GameObject rock;
	public GameObject rock1;
	/// <summary>
	/// check: drilling started; chek1: setup done; check2: drilling finished; check9: hand-off to b
	/// 2 done. This class only ever sets each of them from false to true.
	/// </summary>
	public bool check;
	public bool chek1;
	public bool check2;
	public bool check9;
	public void OnTriggerStay(Collider collision){
	
		if(collision.tag == "Mission"){
			GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;
			GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;
			if(GameManager.Instance.b == 1){
				if(!chek1){
					GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
					GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[0].Hide = true;
					GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0f;
					GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0f;
					camer.SetActive(true);
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
					chek1 = true;
				}
			}
			if(GameManager.Instance.up){
				// Once check2 is set, up no longer re-shows arrowpoint21 or disables the down
				// button.
				if(check2){
				Debug.Log("car");
				}else{
					Debug.Log("11111");
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
				}
			}
			// check2 is set inside DialogTimer, so this block runs on the first stay call after
			// that; check9 keeps it to one run.
			if(check2 && !check9){
				check9 = true;
				Debug.Log("b");
				GameManager.Instance.b = 2;
				GameManager.Instance.go_Level11.SetActive(true);
			    Invoke("wait",2f);
                GameManager.Instance.i = 2;
				GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill2>().enabled = true;
				bl_HudManager.instance.Huds[0].Hide = true;
				bl_HudManager.instance.Huds[1].Hide = false;
				
			}
			// Drilling starts only when GameController.drilldown and up are both true. check is
			// set as DialogTimer starts, so it starts once.
			if(GameController.drilldown){
				if(GameManager.Instance.up){
					Debug.Log("nnn");
					if(!check){
					Debug.Log("true");
					GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
					StartCoroutine(DialogTimer());
					check = true;
				}
				}
			}
		}
			
	}
	public IEnumerator DialogTimer(){
		
		yield return new WaitForSeconds(5f);
		Debug.Log("enter");
		rock.SetActive(false);
		rock1.SetActive(true);
		Debug.Log("hai");
		GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
		// If drilldown went false during the five seconds, check2 stays false while check is
		// already true, so the hand-off block above never runs.
		if(GameController.drilldown){
		Debug.Log("1");
		check2 = true;
		Invoke("wait1",1f);
		}
	
	camer.SetActive(false);
	
		check = true;
		
	}
	
	
	void Update(){
	
	}
	void wait(){
		GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
		GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
		// Tilts the machine to local x of -25 degrees over 2 seconds with ease-out, then clears up
		// and drilldown so the next stage's checks start from false.
		iTween.RotateTo(GameObject.Find("machine"),
					    iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
		GameManager.Instance.up = false;
		GameController.drilldown = false;
		Invoke("destroy",1f);
	}
	void wait1(){
		Debug.Log("2");
		GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
	
		Invoke("wait2",1f);
		
	}
	void destroy(){
		Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill>());
		
	}
	void wait2(){
		Debug.Log("3");
		GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
	}
}
