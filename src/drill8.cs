/*
 * Runs one drilling stop for the flatbed truck inside a trigger tagged Mission4, pinning the truck
 * to pos and rot on every trigger-stay call. The bool fields step the stop through setup, the up
 * step, drilling and handoff, driven by GameManager.Instance.up and GameController.drilldown.
 * Timed calls then finish the stop, set b to 2 and enable drill9.
 */
using UnityEngine;
using System.Collections;

public class drill8 : MonoBehaviour {
	public Vector3 pos;
	public Vector3 rot;
	public GameObject camer;
	public GameObject rock;
	public GameObject rock1;
	public bool check;
	public bool chek1;
	public bool check2;
	public bool check9;

	
	void OnTriggerStay(Collider collision)
	{
		if(collision.tag=="Mission4")
		{
			GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;
			GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;
			// Runs once, and only when b is 1. Making the truck kinematic keeps physics from
			// moving it while it is pinned.
			if(GameManager.Instance.b==1 && !chek1)
			{
				GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic=true;
				GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled=false;
				GameObject.Find("down").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("dri").GetComponent<MeshRenderer>().enabled=true;
				GameObject.Find("down").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("dri").GetComponent<tk2dButton>().enabled=true;
				bl_HudManager.instance.Huds[7].Hide=true;
				GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed=0;
				GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed =0;
				camer.SetActive(true);
				GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled=true;
				chek1=true;
			}
			if(GameManager.Instance.up)
			{
				if(!check2)
				{
					Debug.Log("11111");
					GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled=false;
					GameObject.Find("down").GetComponent<tk2dButton>().enabled=false;
					GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled=true;
				}
			}
			// check2 is set by DialogTimer, so the handoff happens on a later trigger-stay call,
			// and check9 makes it run once. b becomes 2, which is the value drill9's setup waits
			// for.
			if(check2 && !check9)
			{
				check9=true;
				Debug.Log ("b");
				GameManager.Instance.b = 2;
				GameManager.Instance.go_Level41.SetActive(true);
				GameManager.Instance.i = 2;
				Invoke("wait",2f);
				GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill9>().enabled=true;
				bl_HudManager.instance.Huds[7].Hide=true;
				bl_HudManager.instance.Huds[8].Hide=false;
			}
			if(GameController.drilldown && GameManager.Instance.up)
			{
				Debug.Log("nnn");
				// check stops a second DialogTimer from starting during its five-second wait.
				if(!check)
				{
					Debug.Log("true");
					GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled=false;
					GameObject.Find("dri").GetComponent<tk2dButton>().enabled=false;
					GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
					StartCoroutine(DialogTimer()); 
					check=true;
				}
			}
		}
	}

	/// <summary>
	/// check2 is set only if drilldown is still true after five seconds. Otherwise the handoff
	/// never fires and check stays true, so drilling cannot restart.
	/// </summary>
	public IEnumerator DialogTimer()
	{
		yield return new WaitForSeconds(5f);
		Debug.Log ("enter");
		rock.SetActive(false);
		rock1.SetActive(true);
		Debug.Log ("hai");
		GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
		if(GameController.drilldown)
		{
			Debug.Log ("1");
			check2=true;
			Invoke("wait1",1.0f);
		}
		camer.SetActive(false);
		check=true;

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Runs two seconds after handoff. It frees the truck, tilts machine to local x -25, and clears
	/// up and drilldown before drill9 reads them. The component removes itself a second later.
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
	/// Together with wait2, re-enables the pause button two seconds after DialogTimer ends.
	/// </summary>
	void wait1()
	{
		Debug.Log("2");
		Invoke("wait2",1f);
	}
	void destroy()
	{
		Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill8>());
	}
	void wait2()
	{
		Debug.Log("3");
		GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled=true;
	}
		
}
