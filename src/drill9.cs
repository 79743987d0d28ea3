/*
 * Runs the second drilling stop, which drill8 enables, for the flatbed truck inside a trigger
 * tagged Mission41, pinning the truck to pos and rot on every trigger-stay call. Setup waits for b
 * to be 2. The up step and drilling follow GameManager.Instance.up and GameController.drilldown,
 * and the handoff sets b to 3 and enables drill10.
 */
using UnityEngine;
using System.Collections;

public class drill9 : MonoBehaviour {
	public Vector3 pos;
	public Vector3 rot;
	public GameObject camer1;
	public GameObject rocked;
	public GameObject rocks;
	public bool check3;
	public bool chek4;
	public bool check5;
	public bool check9;

	
	void OnTriggerStay(Collider collision)
	{
		if(collision.tag=="Mission41")
		{
			GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;
			GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;
			// Runs once, and only after drill8 has set b to 2. Until then, entering Mission41 only
			// pins the truck.
			if(GameManager.Instance.b==2 && !chek4)
			{
				GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic=true;
				GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("down").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("dri").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("down").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("dri").GetComponent<tk2dButton>().enabled=true;
				bl_HudManager.instance.Huds[8].Hide=true;
				GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed=0;
				GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed =0;
				camer1.SetActive(true);
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled=true;
				chek4=true;
			}
			if(GameManager.Instance.up)
			{
				if(!check5)
				{
					GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled=false;
					GameObject.Find("down").GetComponent<tk2dButton>().enabled=false;
					GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled=true;
				}
			}
			// check5 is set by wait1, so the handoff happens at least a second after DialogTimer
			// ends. check9 makes it run once.
			if(check5 && !check9)
			{
				check9=true;
				Debug.Log ("b");
				GameManager.Instance.b = 3;
				GameManager.Instance.go_Level42.SetActive(true);
				GameManager.Instance.i = 3;
				Invoke("wait",2f);
				GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill10>().enabled=true;
				bl_HudManager.instance.Huds[8].Hide=true;
				bl_HudManager.instance.Huds[9].Hide=false;
			}

			// Both flags must be true, and check3 keeps the coroutine from starting twice.
			if(GameController.drilldown && GameManager.Instance.up)
			{
				Debug.Log("nnn");
				if(!check3)
				{
					Debug.Log("true");
					GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled=false;
					GameObject.Find("dri").GetComponent<tk2dButton>().enabled=false;
					GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
					StartCoroutine(DialogTimer()); 
					check3=true;
				}
			}

		}
	}

	/// <summary>
	/// After five seconds, swaps rocked for rocks and stops the particles. wait1 is queued only if
	/// drilldown is still true; otherwise check5 is never set.
	/// </summary>
	public IEnumerator DialogTimer()
	{
		yield return new WaitForSeconds(5f);
		Debug.Log ("enter");
		rocked.SetActive(false);
		rocks.SetActive(true);
		Debug.Log ("hai");

		GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
		if(GameController.drilldown)
		{
			Debug.Log ("1");
			Invoke("wait1",1.0f);
		}
		camer1.SetActive(false);
		check3=true;

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Runs two seconds after handoff. It frees the truck, tilts machine to local x -25, and clears
	/// up and drilldown for drill10. This component is removed a second later.
	/// </summary>
	void wait()
	{
		GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic=false;
		GameObject.Find("down").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("dri").GetComponent<MeshRenderer>().enabled=false;

		iTween.RotateTo(GameObject.Find("machine"),iTween.Hash("x",-25f,"easeType",iTween.EaseType.easeOutQuad,"time",2f,"isLocal",true));
		GameManager.Instance.up = false ;
		GameController.drilldown = false;
		Invoke("destroy",1f);
	}
	/// <summary>
	/// Unlike drill8, this script sets its handoff flag here. wait2 re-enables pause one second
	/// later.
	/// </summary>
	void wait1()
	{
		Debug.Log("2");
		Invoke("wait2",1f);
		check5=true;
	}
	void destroy()
	{
		Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill9>());
	}
	void wait2()
	{
		Debug.Log("3");
		GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled=true;
	}
}
