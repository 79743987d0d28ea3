/*
 * Handles the stop tagged "Mission72" with the same steps as the other drill stages, but it needs
 * GameManager.Instance.b == 3. It advances b to 4, enables drill14 and swaps HUD 14 for HUD 15.
 * check9 wraps the whole trigger handler, so once the handoff has run, later calls do nothing and
 * the truck is no longer pinned. The order is setup (chek4), arrow change on up, drilling start on
 * drilldown (check3), DialogTimer setting check5, then the handoff that schedules wait and
 * destroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class drill13 : MonoBehaviour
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
		/// Called each physics step inside the trigger; the truck is re-pinned to pos and rot every
		/// step until check9 is set.
		/// </summary>
		public void OnTriggerStay(Collider collision)
		{
				if (check9 == false) {
						if (collision.tag == "Mission72") {
								GameObject.Find ("Model_Trucks_Flatbed").transform.localPosition = pos;
								GameObject.Find ("Model_Trucks_Flatbed").transform.eulerAngles = rot;
								if (GameManager.Instance.b == 3 && chek4 == false) {
				
										GameObject.Find ("Model_Trucks_Flatbed").GetComponent<Rigidbody> ().isKinematic = true;
										GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = false;
										GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = true;
										GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = true;
										GameObject.Find ("down").GetComponent<tk2dButton>().enabled = true;
										GameObject.Find ("dri").GetComponent<tk2dButton>().enabled = true;
					                    bl_HudManager.instance.Huds[14].Hide = true;
										GameObject.Find ("Rectangle001").GetComponent<repeattex> ().scrollSpeed = 0f;
										GameObject.Find ("Rectangle003").GetComponent<repeattex> ().scrollSpeed = 0f;
				
										camer1.SetActive (true);
				
										GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
										chek4 = true;
				
								}
								// Until check5 is set, this hides the first arrow and the down
								// button's renderer and shows the second arrow on every step.
								if (GameManager.Instance.up == true) {
										if (check5 == false) {
												GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
									GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = false;
										
												GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = true; 
										}
					
								}
								// check9, set on the next line, also makes the outer test skip the
								// whole handler from then on, so this block runs once.
								if (check5 == true) {
										check9 = true;
										Debug.Log ("b");
					
										GameManager.Instance.b = 4;
										GameManager.Instance.go_Level73.SetActive (true);
										GameManager.Instance.i = 4;
					
										Invoke ("wait", 2f);
										
										GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill14> ().enabled = true;
										
					                    bl_HudManager.instance.Huds[14].Hide = true;
										bl_HudManager.instance.Huds[15].Hide = false;
					
								}
								// check3 keeps the particles and DialogTimer to a single start.
								if (GameController.drilldown == true && GameManager.Instance.up == true) {
										Debug.Log ("nnn");
										if (check3 == false) {
												Debug.Log ("true");
						
												
												GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
						GameObject.Find ("dri").GetComponent<tk2dButton>().enabled = false;
											
												GameObject.Find ("pp").GetComponent<ParticleSystem> ().Play ();
												
												StartCoroutine (DialogTimer ());
												check3 = true;
										}
								}
						
						}
				}
		}
		/// <summary>
		/// After five seconds, swaps rocked for rocks and stops the particles; if drilldown is
		/// still set, it marks check5, shows the second arrow and drill button again, and schedules
		/// wait1, which restores pause two seconds later.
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

						GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
						GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;

						Invoke ("wait1", 1f);
				}
				
				
				
				camer1.SetActive (false);
				check3 = true;
		}
		void Update(){
				
		}
		/// <summary>
		/// Scheduled 2 seconds after the handoff, so destroy follows about 3 seconds after it.
		/// </summary>
		void wait()
		{
				Invoke ("destroy", 1f);
		}
		void wait1()
		{
				Debug.Log ("2");
				Invoke ("wait2", 1f);
		}
		/// <summary>
		/// Destroy is deferred to the end of the frame, so the reset lines below still run in this
		/// call.
		/// </summary>
		void destroy()
		{
				
				Destroy (GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill13>());
				
				GameObject.Find ("Model_Trucks_Flatbed").GetComponent<Rigidbody> ().isKinematic = false;
				
				
				GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = false;
				
				// Tilts machine to local x -25 over 2 seconds with ease-out; up and drilldown are
				// cleared so drill14 starts from its first step.
				iTween.RotateTo (GameObject.Find ("machine"), iTween.Hash ("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
				GameManager.Instance.up = false;
				GameController.drilldown = false;
		}
		void wait2()
		{
				Debug.Log ("3");
				GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = true;
		
		}
}
