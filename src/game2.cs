/*
 * Counts, in level 5, the distinct Mission-tagged colliders this object enters while
 * GameController.down1 is set, out of thirteen named ones, each guarded by its own bool. At 11 the
 * BeforeComplete panel slides in and before is hidden. At 13, once every named collider has been
 * entered, Harverest is frozen and the level-complete dialog shows. Entries in other levels,
 * without down1, or under other tags change nothing.
 */
using System.Collections;
using UnityEngine;

public class game2 : MonoBehaviour {
	public GameObject before;
	public bool check ;
	public bool check1 ;
	public bool check2 ;
	public bool check3;
	public bool check4 ;
	public bool check5 ;
	public bool check6 ;
	public bool check7;
	public bool check8;
	public bool check9 ;
	public bool check10 ;
	public bool check11 ;
	public bool check12;
	
	/// <summary>
	/// Static, so all game2 instances share one count, which is separate from the counts of the
	/// other game classes.
	/// </summary>
	public static int i;
	
	public void OnTriggerEnter(Collider collision)
	{
		if(GameController.down1 && collision.tag=="Mission")
		{
			// A listed collider entered again finds its bool already set and leaves i unchanged. A
			// name that is not listed matches no branch.
			if(collision.name=="colider13" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check)
				{
					i++;
					print (i);
					check=true;
				}
			}
			else if(collision.name=="colider23" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check1)
				{
					i++;
					print (i);
					check1=true;
				}
			}
			else if(collision.name=="colider34" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check2)
				{
					i++;
					print (i);
					check2=true;
				}
			}
			else if(collision.name=="colider42" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check3)
				{
					i++;
					print (i);
					check3=true;
				}
			}
			else if(collision.name=="colider14" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check4)
				{
					i++;
					print (i);
					check4=true;
				}
			}
			else if(collision.name=="colider24" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check5)
				{
					i++;
					print (i);
					check5=true;
				}
			}
			else if(collision.name=="colider35" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check6)
				{
					i++;
					print (i);
					check6=true;
				}
			}
			else if(collision.name=="colider43" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check7)
				{
					i++;
					print (i);
					check7=true;
				}
			}
			else if(collision.name=="colider15" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check8)
				{
					i++;
					print (i);
					check8=true;
				}
			}
			else if(collision.name=="colider25" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check9)
				{
					i++;
					print (i);
					check9=true;
				}
			}
			else if(collision.name=="colider36" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check10)
				{
					i++;
					print (i);
					check10=true;
				}
			}
			else if(collision.name=="colider45" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check11)
				{
					i++;
					print (i);
					check11=true;
				}
			}
			else if(collision.name=="colider40" && GameManager.Instance.i_CurrentLevel==5)
			{
				if(!check12)
				{
					i++;
					print (i);
					check12=true;
				}
			}
			// Checked after every entry, so a repeat entry while i is still 11 starts the slide
			// and DialogTimer again. Example: eleven distinct entries give 11, and two more give
			// 13.
			if(i==11 && GameManager.Instance.i_CurrentLevel==5)
			{
				Debug.Log ("win");
				// Both branches slide the panel to local x 0 over half a second, after which
				// iTween sends EnableTimeScale to this object. hurryup only adds hiding before at
				// once.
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
			else if(i==13 && GameManager.Instance.i_CurrentLevel==5)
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
	/// Hides before one second after it starts, even when hurryup has already hidden it.
	/// </summary>
	public IEnumerator DialogTimer()
	{
		yield return new WaitForSeconds(1f);
		before.SetActive(false);
	}
}
