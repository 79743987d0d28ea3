/*
 * Counts, in level 2, the distinct Mission-tagged colliders this object enters while
 * GameController.down1 is set. At a count of 3 the BeforeComplete panel slides in and before is
 * hidden. At 4, Harverest is frozen and the level-complete dialog shows.
 */
using System.Collections;
using UnityEngine;

public class game : MonoBehaviour {
	public GameObject before;
	public bool check ;
	public bool check1 ;
	public bool check2 ;
	public bool check3;
	
	/// <summary>
	/// Static, so all game instances share one count.
	/// </summary>
	public static int i;
	
	public void OnTriggerEnter(Collider collision)
	{
		if(GameController.down1 && collision.tag=="Mission")
		{
			// Each name adds to i once, guarded by its own bool. For example, entering colider1
			// twice and then colider3 leaves i at 2.
			if(collision.name=="colider1" && GameManager.Instance.i_CurrentLevel==2)
			{
				if(!check)
				{
					i++;
					print (i);
					check=true;
				}
			}
			else if(collision.name=="colider2" && GameManager.Instance.i_CurrentLevel==2)
			{
				if(!check1)
				{
					i++;
					print (i);
					check1=true;
				}
			}
			else if(collision.name=="colider3" && GameManager.Instance.i_CurrentLevel==2)
			{
				if(!check2)
				{
					i++;
					print (i);
					check2=true;
				}
			}
			else if(collision.name=="colider4" && GameManager.Instance.i_CurrentLevel==2)
			{
				if(!check3)
				{
					i++;
					print (i);
					check3=true;
				}
			}
			if(i==3 && GameManager.Instance.i_CurrentLevel==2)
			{
				Debug.Log ("win");
				// With hurryup, before is hidden at once. Either way, DialogTimer also hides it a
				// second later.
				if(GameManager.Instance.hurryup)
				{
					before.SetActive(false);
					iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x",0f, "easeType", iTween.EaseType.easeOutQuad, "time", .5f,"isLocal",true,"oncomplete","EnableTimeScale","oncompletetarget",this.gameObject));
					StartCoroutine(DialogTimer());
				}
				else
				{
					iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x",0f, "easeType", iTween.EaseType.easeOutQuad, "time", .5f,"isLocal",true,"oncomplete","EnableTimeScale","oncompletetarget",this.gameObject));
					StartCoroutine(DialogTimer());
				}
			}
			else if(i==4 && GameManager.Instance.i_CurrentLevel==2)
			{
				GameObject.Find("Harverest").GetComponent<Rigidbody>().isKinematic=true;
				GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
			}
		}
	}
	public void Update()
	{
	}
	/// <summary>
	/// Hides before one second after the slide starts.
	/// </summary>
	public IEnumerator DialogTimer()
	{
		yield return new WaitForSeconds(1f);
		before.SetActive(false);
	}
}
