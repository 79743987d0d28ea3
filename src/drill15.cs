/*
 * Runs the final drilling stop, tagged "Mission74", with the same setup, arrow and drilling steps
 * as the earlier stages, gated on GameManager.Instance.b == 5. Instead of handing off to another
 * stage, it completes the level. After DialogTimer sets check5, the next trigger step with b still
 * at 5 removes this component, hides the controls, tilts machine back, clears up and drilldown,
 * and asks the GameController on GamePlay to show the level complete dialog. DialogTimer also
 * swaps go_Level1 for go_Level11 whether or not drilling finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class drill15 : MonoBehaviour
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
		/// Called every physics step while the truck is inside the trigger; the pos and rot writes
		/// hold the truck still.
		/// </summary>
		public void OnTriggerStay(Collider collision)
		{
				if (collision.tag == "Mission74") {
						GameObject.Find ("Model_Trucks_Flatbed").transform.localPosition = pos;
						GameObject.Find ("Model_Trucks_Flatbed").transform.eulerAngles = rot;
						if (GameManager.Instance.b == 5 && chek4 == false) {
				
								GameObject.Find ("Model_Trucks_Flatbed").GetComponent<Rigidbody> ().isKinematic = true;
								GameObject.Find ("PauseBtn").GetComponent<tk2dButton>().enabled = false;
								GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = true;
								GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = true;
				
					                    bl_HudManager.instance.Huds[16].Hide = true;
								GameObject.Find ("Rectangle001").GetComponent<repeattex> ().scrollSpeed = 0f;
										GameObject.Find ("Rectangle003").GetComponent<repeattex> ().scrollSpeed = 0f;
				
										camer1.SetActive (true);
				
										GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
										chek4 = true;
				
								}
				
								// Once check5 is set, the drill renderer is hidden each step;
								// before that, the first arrow and down renderer are hidden and
								// the second arrow is shown.
								if (GameManager.Instance.up == true) {
										if (check5 == true) {
										GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = false;

										} else {
											GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
											GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = false;
													GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = true; 

										}
					
								}
								if (check5 == true) {
										Debug.Log ("b");
				
										// b is not changed in this block, so check9 alone keeps it
										// to one run.
										if (GameManager.Instance.b == 5 && check9 == false) {
												check9 = true;
						
												// Destroy takes effect at the end of the frame, so
												// the following resets and the dialog call still
												// run.
												Destroy (GameObject.Find ("Model_Trucks_Flatbed").GetComponent<drill15>());
												GameObject.Find ("down").GetComponent<MeshRenderer>().enabled = false;
												GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = false;
												
												iTween.RotateTo (GameObject.Find ("machine"), iTween.Hash ("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
												GameManager.Instance.up = false;
												GameController.drilldown = false;
					GameObject.Find ("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
									}
					
								}
				
				
								if (GameController.drilldown == true && GameManager.Instance.up == true) {
										Debug.Log ("nnn");
										if (check3 == false) {
												Debug.Log ("true");
						GameObject.Find ("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
						GameObject.Find ("dri").GetComponent<MeshRenderer>().enabled = false;
												GameObject.Find ("pp").GetComponent<ParticleSystem> ().Play ();
												
												StartCoroutine (DialogTimer ());
												check3 = true;
										}
								}
						
				}
		}
		/// <summary>
		/// Runs 5 seconds after drilling starts; check5 is set only if drilldown is still true.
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
				
				
				
		// These level object swaps and the check3 write run whether or not drilling finished.
		camer1.SetActive (false);
				GameManager.Instance.go_Level11.SetActive (true);
				GameManager.Instance.go_Level1.SetActive (false);
				check3 = true;
		}
		void Update(){
				
		}
		
		/// <summary>
		/// Only writes a log line.
		/// </summary>
		void wait1()
		{
				Debug.Log ("2");
		}
}
