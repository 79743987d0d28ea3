/*
 * Runs the second drilling target while the truck stays in a trigger tagged Mission71, with setup
 * only when GameManager.b is 2. The first such stay call freezes the truck, shows the down and
 * drill controls and shows arrowpoint11, and holding up swaps it for arrowpoint21. With drilldown
 * and up both set, particles play and DialogTimer waits five seconds, swaps rocked for rocks and,
 * if drilldown is still set, sets check5. The next stay call moves b to 3, shows go_Level72,
 * enables drill13 and schedules wait; wait1 leads to wait2, which re-enables the pause button.
 */
using UnityEngine;
using System.Collections;

public class drill11 : MonoBehaviour
{

	public Vector3 pos;
	public Vector3 rot;
	public GameObject camer1;
	public GameObject rocked;
	public GameObject rocks;
	/// <summary>
	/// check3: drilling started; chek4: setup done; check5: drilling finished; check9: hand-off to
	/// b 3 done.
	/// </summary>
	public bool check3;
	public bool chek4;
	public bool check5;
	public bool check9;
	public void OnTriggerStay(Collider collision){
	
		if(collision.tag == "Mission71"){
			// Runs on every stay call, not only during setup, so the transform is reset to pos and
			// rot on each physics step while the contact lasts.
			GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;
			GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;
			if(GameManager.Instance.b == 2){
				if(!chek4){
					GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
					GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[13].Hide = true;
					GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0f;
					GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0f;
					camer1.SetActive(true);
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
					chek4 = true;
				}
			}
			if(GameManager.Instance.up){
				// Once check5 is set, holding up no longer changes the arrows or the down button.
				if(!check5){
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
				}
			}
			// Runs on the first stay call after check5; check9 keeps it to that one. HUD entry 13
			// stays hidden and entry 14 is shown for the next target.
			if(check5 && !check9){
				check9 = true;
				Debug.Log("b");
				GameManager.Instance.b =3;
				GameManager.Instance.go_Level72.SetActive(true);
                GameManager.Instance.i = 3;
			    Invoke("wait",2f);
				GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill13>().enabled = true;
                bl_HudManager.instance.Huds[13].Hide = true;
                bl_HudManager.instance.Huds[14].Hide = false;
				
				
			}
			if(GameController.drilldown){
				if(GameManager.Instance.up){
					Debug.Log("nnn");
					if(!check3){
					Debug.Log("true");
					GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
					StartCoroutine(DialogTimer());
					check3 = true;
				}
				}
			}
		}
			
	}
	public IEnumerator DialogTimer(){
		
		yield return new WaitForSeconds(5f);
		Debug.Log("enter");
		rocked.SetActive(false);
		rocks.SetActive(true);
		Debug.Log("hai");
		GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
		if(GameController.drilldown){
		Debug.Log("1");
		check5 = true;
		Invoke("wait1",1f);
		}
	
	camer1.SetActive(false);
		
		check3 = true;
	}
	
	
	void Update(){
	
	}
	/// <summary>
	/// Fires about 2 seconds after the hand-off: releases the truck, hides the controls, tilts the
	/// machine to local x -25 over 2 seconds and clears up and drilldown; destroy removes this
	/// component 1 second later.
	/// </summary>
	void wait(){
		GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
		GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
		iTween.RotateTo(GameObject.Find("machine"),
					    iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
		GameManager.Instance.up = false;
		GameController.drilldown = false;
		Invoke("destroy",1f);
	}
	void wait1(){
		Debug.Log("2");
		Invoke("wait2",1f);
		
	}
	void destroy(){
		Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill11>());
		
	}
	void wait2(){
		Debug.Log("3");
		GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
	}
}
