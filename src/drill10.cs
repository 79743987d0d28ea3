/*
 * Runs the final drilling target while the truck stays in a trigger tagged Mission42, with setup
 * only when GameManager.b is 3. Setup and drilling follow the same steps as the other drill
 * stages, and DialogTimer also swaps go_Level1 for go_Level11. Instead of handing off to another
 * stage, the first stay call after check5 tilts the machine back, clears the flags and shows the
 * level complete dialog.
 */
using UnityEngine;
using System.Collections;

public class drill10 : MonoBehaviour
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
	public void OnTriggerStay(Collider collision){
	
		if(collision.tag == "Mission42"){
			GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;
			GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;
			if(GameManager.Instance.b == 3){
				if(!chek4){
					GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
					GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[9].Hide = true;
                    
					GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed = 0f;
					GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed = 0f;
					camer1.SetActive(true);
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
					chek4 = true;
				}
			}
			if(GameManager.Instance.up){
				// After drilling is done, holding up hides the drill button's renderer instead of
				// moving the arrows.
				if(check5){
					Debug.Log("123");
				GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
					
				}else{
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
				}
			}
			if(check5){
				Debug.Log("b");
					// This stage leaves b at 3, so check9 is what limits this block to one run.
					if(GameManager.Instance.b==3 && !check9){
						check9 = true;
						// Destroy takes effect after the current frame's updates, so the rest of
						// this block still runs before the component is gone.
						Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill10>());
						GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
					
						GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
						iTween.RotateTo(GameObject.Find("machine"),
					    iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
						GameManager.Instance.up = false;
						GameController.drilldown = false;
						GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
					}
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
		
		// Five seconds after the particles start, the rocks are swapped whether or not drilldown
		// is still set; only check5 depends on it.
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
		GameManager.Instance.go_Level11.SetActive(true);
		GameManager.Instance.go_Level1.SetActive(false);
		check3 = true;
		
	}
	
	
	void Update(){
	
	}
	/// <summary>
	/// Logs only; nothing else is scheduled from here.
	/// </summary>
	void wait1(){
		Debug.Log("2");
	}
	
}
