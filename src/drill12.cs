/*
 * Runs one drilling stop of a truck mission while the truck sits in a trigger tagged "Mission7".
 * Each physics step pins the truck to pos and rot. A series of one-shot steps plays out, gated by
 * the bool fields, by GameManager.Instance.b and up, and by the static GameController.drilldown.
 * Setup needs b == 1; raising up moves the arrow hint; drilldown then plays particles and starts
 * DialogTimer. Once DialogTimer sets check2, the next trigger step sets b to 2, enables drill11
 * and schedules wait, after which destroy removes this component and clears the shared flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class drill12 : MonoBehaviour
{
		public Vector3 pos;
		public Vector3 rot;
		public GameObject camer;
		public GameObject rock;
		public GameObject rock1;
		public bool check;
		public bool chek1;
		public bool check2;
		public bool check9;
		
		
		/// <summary>
		/// Unity calls this on every physics step while a collider stays in this object's trigger,
		/// so each block below is guarded by a flag to run once; only the position and rotation
		/// writes repeat each step, holding the truck in place.
		/// </summary>
		public void OnTriggerStay(Collider collision)
		{
				if (collision.tag == "Mission7") {
						GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;
						GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;
						// chek1 keeps this setup to one run, and the stop stays idle until b
						// equals 1.
						if (GameManager.Instance.b == 1 && chek1 == false) {
								
								GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
								GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = false;
								GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("down").GetComponent<tk2dButton>().enabled = true;
								GameObject.Find ("dri").GetComponent<tk2dButton>().enabled = true;
                                    bl_HudManager.instance.Huds[12].Hide = true;
								GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0f;
								GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0f;
								
								camer.SetActive(true);
								
								GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
								chek1 = true;
								
						}
						// While check2 is false, this hides the first arrow, disables the down
						// button and shows the second arrow on every step.
						if (GameManager.Instance.up == true) {
								if(check2 ==false)
								{
										Debug.Log ("11111");
										GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
										GameObject.Find ("down").GetComponent<tk2dButton>().enabled = false;
										GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = true; 
								}
								
						}
						// check2 is set only by DialogTimer, and check9 keeps this handoff to one
						// run. Worked timing: if drilling starts at t, DialogTimer resumes at t+5,
						// wait1 at t+6 and wait2 re-enables pause at t+7. This block fires on the
						// next step after t+5, so wait runs about t+7 and destroy about t+8.
						if (check2 == true && check9 == false) {
								check9 = true;

								Debug.Log("b");
								
                                        GameManager.Instance.b = 2;
                                        GameManager.Instance.go_Level71.SetActive(true);
                                        GameManager.Instance.i = 2;
                                        
                                         Invoke("wait",2f);
                                       
                                        GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill11> ().enabled = true;
                               
                                       bl_HudManager.instance.Huds[12].Hide = true;
                                        bl_HudManager.instance.Huds[13].Hide = false;

						}
						// check stops the particles and coroutine from restarting while both flags
						// stay true.
						if (GameController.drilldown == true && GameManager.Instance.up == true) {
								Debug.Log ("nnn");
								if (check == false) {
										Debug.Log ("true");

										GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
										GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
										GameObject.Find ("pp").GetComponent<ParticleSystem> ().Play ();
										
										StartCoroutine (DialogTimer ());
										check = true;
								}
						}

				}
		}
		/// <summary>
		/// Five seconds after drilling starts, swaps rock for rock1 and stops the particles; check2
		/// is set only if drilldown is still true, and the camera is turned off either way.
		/// </summary>
		public IEnumerator DialogTimer()
		{
				yield return new WaitForSeconds (5f);
				Debug.Log ("enter");
				rock.SetActive (false);
				rock1.SetActive (true);
		Debug.Log ("hai");
				GameObject.Find ("pp").GetComponent<ParticleSystem> ().Stop ();
		
				if (GameController.drilldown == true) {
						Debug.Log ("1");
						check2 = true;
						Invoke("wait1",1f);
				}
				
				
				
				camer.SetActive (false);
				check = true;
		}
	void Update(){
	
	}
	void wait()
	{
		Invoke ("destroy", 1f);
	}
	void wait1()
	{
		Debug.Log ("2");
		Invoke ("wait2", 1f);
	}
	void destroy()
	{
		
		// Removing this component leaves drill11, enabled at the handoff, as the active stage
		// script.
		Destroy (GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill12>());
		
		GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
		
		
		GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = false;
		
		iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
		// Clearing up and drilldown lets the next stage's script start from its own first step,
		// since it tests these same shared flags.
		GameManager.Instance.up = false;
		GameController.drilldown=false;
	}
	void wait2()
	{
		Debug.Log ("3");
		GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = true;
		
	}
}
