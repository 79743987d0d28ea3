/*
 * Loads rocks onto the truck when a collider tagged temprock enters its trigger while
 * GameManager.Instance.cut is false. It alternates between the objects named child and child1,
 * giving each a Rigidbody and parenting it to truckbody.
 */
using UnityEngine;

public class truck : MonoBehaviour {

	public bool che;
	/// <summary>
	/// Chooses the next rock: 1 loads child, 2 loads child1.
	/// </summary>
	public int i=1;

	public void OnTriggerEnter(Collider collision)
	{
		if (collision.tag=="temprock"&&!GameManager.Instance.cut)
		{
			Debug.Log("vvv");
			if(i==1)
			{
				GameObject.Find("child").AddComponent<Rigidbody>();

				GameObject.Find("child").transform.parent = GameObject.Find("truckbody").transform;
				if(GameManager.Instance.cut)
				{
					Debug.Log ("true");
					GameObject.Find ("arrowpoint31").GetComponent<MeshRenderer> ().enabled = true;
					Invoke("wait",2f);

				}

				i=2;
			}
			else
			{
				GameObject.Find("child1").AddComponent<Rigidbody>();
				GameObject.Find("child1").transform.parent = GameObject.Find("truckbody").transform;

				i=1;
			}
			// i is 1 here only after child1 was loaded: the first hit goes 1→2 with no dialog, and
			// the second goes 2→1 and shows the dialog.
			if(i==1)
			{
		GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
			}
			drill1.che=false;
			che=true;
		}
	}



	void Update () {}
	void wait()
	{
		GameObject.Find("arrowpoint31").GetComponent<MeshRenderer>().enabled = false;
	}
	void wait1()
	{
	
	}

}
