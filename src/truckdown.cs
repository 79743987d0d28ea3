/*
 * Runs the SUV dumping step while another collider stays inside this trigger, snapping the SUV to
 * pos and rot on every physics step.
 */
using UnityEngine;

public class truckdown : MonoBehaviour {
	public GameObject camer1;
	public bool check3, chek4,check5,check9;
	public Vector3 pos,rot;	

	public void OnTriggerStay(Collider collision)
	{
		if(!check9)
		{
			if(collision.tag =="Mission6")
			{

				GameObject.Find("Model_Cars_SUV ").transform.localPosition=pos;
				GameObject.Find("Model_Cars_SUV ").transform.eulerAngles=rot;
				// chek4 limits this setup to the first overlap: it freezes the SUV, shows the dumb
				// button and arrowpoint11, hides HUD 11 and turns on camer1.
				if(!chek4)
				{
					GameObject.Find("Model_Cars_SUV ").GetComponent<Rigidbody>().isKinematic=true;
					GameObject.Find("dumb").GetComponent<MeshRenderer>().enabled=true;
					GameObject.Find("dumb").GetComponent<tk2dButton>().enabled=true;
					bl_HudManager.instance.Huds[11].Hide = true;
			 		camer1.SetActive (true);
			    	GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer> ().enabled = true;
			     	chek4=true;
				}
			}
			// This does not depend on the Mission6 tag. Setting check9 stops the whole block on
			// later steps, so rock99 gets only one Rigidbody.
			if(GameManager.Instance.dum)
			{
				
				Debug.Log ("1111");
				check9 = true;
				GameObject.Find ("arrowpoint11").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find("rock99").AddComponent<Rigidbody>();
				Invoke ("wait", 1f); 
			}
		}
		// These run on every stay, even after check9 is set.
		GameManager.Instance.go_Level11.SetActive(true);
		GameManager.Instance.go_Level1.SetActive(false);
		check3 = true;
	}
	void Update () {}
	void wait()
	{
		GameObject.Find("tech").GetComponent<BoxCollider>().enabled=false;

		GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
	}
}
