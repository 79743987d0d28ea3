/*
 * Drives the stop tagged "Mission73". With GameManager.Instance.b == 4 it freezes the truck,
 * zeroes scrollSpeed on Rectangle001 and Rectangle003, turns on a camera, and shows the down and
 * drill renderers and the first arrow. When up is raised the hint moves to the second arrow; when
 * GameController.drilldown is also true, particles play and DialogTimer starts. Once DialogTimer
 * sets check2, the next trigger step sets b to 5, enables drill15 and schedules wait, which does
 * the reset itself and then schedules destroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class drill14 : MonoBehaviour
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
		/// Runs every physics step inside the trigger, so the truck is held at pos and rot
		/// throughout; only the flag-guarded blocks run once.
		/// </summary>
		public void OnTriggerStay(Collider collision)
		{
				if (collision.tag == "Mission73") {
						GameObject.Find ("Model_Trucks_Flatbed").transform.localPosition = pos;
						GameObject.Find ("Model_Trucks_Flatbed").transform.eulerAngles = rot;
						// chek1 limits this setup to the first step on which b equals 4.
						if (GameManager.Instance.b == 4 && chek1 == false) {
				
								GameObject.Find ("Model_Trucks_Flatbed").GetComponent<Rigidbody> ().isKinematic = true;
								GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = false;
								GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = true;
					
					                    bl_HudManager.instance.Huds[15].Hide = true;
					
										GameObject.Find ("Rectangle001").GetComponent<repeattex> ().scrollSpeed = 0f;
										GameObject.Find ("Rectangle003").GetComponent<repeattex> ().scrollSpeed = 0f;
				
										camer.SetActive (true);
				
										GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
										chek1 = true;
				
								}
				
								// check2 stays false until DialogTimer finishes, so these hides
								// and shows repeat on every step in between.
								if (GameManager.Instance.up == true) {
										if (check2 == false) {
												Debug.Log ("11111");
												GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
												GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = false;
												GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = true; 
										}
					
								}
								// check9 keeps the stage handoff to one run even though check2
								// stays true.
								if (check2 == true && check9 == false) {
										check9 = true;
					
										Debug.Log ("b");
					
										GameManager.Instance.b = 5;
										GameManager.Instance.go_Level74.SetActive (true);
										GameManager.Instance.i = 5;
					
										Invoke ("wait", 2f);
										
										GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill15> ().enabled = true;
					
                                    bl_HudManager.instance.Huds[15].Hide = true;
                                    bl_HudManager.instance.Huds[16].Hide = false;
					
								}
								if (GameController.drilldown == true && GameManager.Instance.up == true) {
										Debug.Log ("nnn");
										// check guards against restarting the particles and
										// coroutine.
										if (check == false) {
												Debug.Log ("true");
						GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
						GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = false;
												GameObject.Find ("pp").GetComponent<ParticleSystem> ().Play ();
												
												StartCoroutine (DialogTimer ());
												check = true;
										}
								}
						
				}
		}
		/// <summary>
		/// Five seconds after drilling starts, swaps rock for rock1 and stops the particles; check2
		/// is set only if drilldown is still true, otherwise the handoff never triggers.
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
						check2= true;
			
						Debug.Log ("1");
						Invoke ("wait1", 1f);
				}
				
				
				
				camer.SetActive (false);
				check = true;
		}
		void Update(){
				
		}
		/// <summary>
		/// Worked timing: with the handoff at h, this runs at h+2 and resets truck physics,
		/// controls, machine tilt and shared flags, then destroy runs at h+3.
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
				
				// Removes only this component; drill15, enabled at the handoff, carries on.
				Destroy (GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill14>());
				
				
				
		}
		void wait2()
		{
				Debug.Log ("3");
				GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = true;
		
		}
}
