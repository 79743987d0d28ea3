/*
 * Runs the drilling stop tagged "Mission1" when GameManager.Instance.b == 2. It pins and freezes
 * the truck, shows the down and drill controls, and steps through arrow, drilling and completion
 * stages gated by its bool fields and the shared up and drilldown flags. When DialogTimer marks
 * check5, the next trigger step sets b to 3, activates go_Level12, enables drill3 and swaps HUD 1
 * for HUD 2. wait then resets the truck, controls and shared flags and schedules destroy, while
 * wait1 and wait2 restore the pause button alongside.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class drill2 : MonoBehaviour
{
		public Vector3 pos;
		public Vector3 rot;
		public GameObject camer1;
		public GameObject rocked;
		public GameObject rocks;
		public bool check3;
		public bool chek4;
		public bool check5;
		public bool check9;
		
		/// <summary>
		/// Unity calls this each physics step the collider stays in the trigger; the flags keep the
		/// one-shot steps from repeating.
		/// </summary>
		public void OnTriggerStay(Collider collision)
		{
				if (collision.tag == "Mission1") {
						GameObject.Find ("Model_Trucks_Flatbed").transform.localPosition = pos;
						GameObject.Find ("Model_Trucks_Flatbed").transform.eulerAngles = rot;
						// Setup waits until b reaches 2, and chek4 keeps it to one run.
						if (GameManager.Instance.b == 2 && chek4 == false) {
				
								GameObject.Find ("Model_Trucks_Flatbed").GetComponent<Rigidbody> ().isKinematic = true;
								GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = false;
								GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("down").GetComponent<tk2dButton>().enabled = true;
								GameObject.Find ("dri").GetComponent<tk2dButton>().enabled = true;
					
                                bl_HudManager.instance.Huds[1].Hide = true;
					
					
										GameObject.Find ("Rectangle001").GetComponent<repeattex> ().scrollSpeed = 0f;
										GameObject.Find ("Rectangle003").GetComponent<repeattex> ().scrollSpeed = 0f;
				
										camer1.SetActive (true);
				
										GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
										chek4 = true;
				
								}
				
								// Until drilling is done, this hides the first arrow, disables the
								// down button and shows the second arrow on every step.
								if (GameManager.Instance.up == true) {
										if (check5 == false) {
												GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
												GameObject.Find ("down").GetComponent<tk2dButton>().enabled = false;
												GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = true; 
										}
					
								}
								// check9 stops the handoff from repeating on later steps while
								// check5 stays true.
								if (check5 == true && check9 == false) {
										check9 = true;
										Debug.Log ("b");
					
										GameManager.Instance.b = 3;
					
					GameManager.Instance.go_Level12.SetActive (true);
					
										GameManager.Instance.i = 3;
					
										Invoke ("wait", 2f);
					
										GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill3> ().enabled = true;
					
                                bl_HudManager.instance.Huds[1].Hide = true;
                                bl_HudManager.instance.Huds[2].Hide = false;
					
								}
								// Both shared flags must be set, and check3 limits the drilling
								// start to once.
								if (GameController.drilldown == true && GameManager.Instance.up == true) {
										Debug.Log ("nnn");
										if (check3 == false) {
												Debug.Log ("true");

												GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
												GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;

												GameObject.Find ("pp").GetComponent<ParticleSystem> ().Play ();
												
												StartCoroutine (DialogTimer ());
												check3 = true;
										}
								}
						
				}
		}
		/// <summary>
		/// Worked timing: if drilling starts at t, this resumes at t+5, wait1 runs at t+6 and wait2
		/// re-enables pause at t+7. The handoff fires on the next step after t+5, so wait runs at
		/// about t+7 and destroy at about t+8.
		/// </summary>
		public IEnumerator DialogTimer()
		{
				yield return new WaitForSeconds (5f);
				Debug.Log ("enter");
				rocked.SetActive (false);
				rocks.SetActive (true);
				Debug.Log ("hai");
				GameObject.Find ("pp").GetComponent<ParticleSystem> ().Stop ();
				
				if (GameController.drilldown == true) {
						Debug.Log ("1");
						check5 = true;

						Invoke ("wait1", 1f);
				}
				
				
				
				camer1.SetActive (false);
				check3 = true;
		}
		void Update(){
				
		}
		/// <summary>
		/// Turning isKinematic off returns the truck to physics control; clearing up and drilldown
		/// makes drill3 start from its first step.
		/// </summary>
		void wait()
		{
				GameObject.Find ("Model_Trucks_Flatbed").GetComponent<Rigidbody> ().isKinematic = false;
				
				
				GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = false;
				
				iTween.RotateTo (GameObject.Find ("machine"), iTween.Hash ("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
				GameManager.Instance.up = false;
				GameController.drilldown = false;
				Invoke ("destroy", 1f);
		}
		void wait1()
		{
				Debug.Log ("2");
				
				Invoke ("wait2", 1f);
		}
		void destroy()
		{
				
				// Removes only this component; drill3 was enabled at the handoff.
				Destroy (GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill2>());
				
				
				
		}
		void wait2()
		{
				Debug.Log ("3");
				
				GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = true;
		
		}
}
