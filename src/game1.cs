/*
 * Counts, in level 3, the distinct Mission-tagged colliders this object enters while
 * GameController.down1 is set, out of eight named ones. At a count of 6 the BeforeComplete panel
 * slides in and before is hidden. At 8, once every named collider has been entered, Harverest is
 * frozen and the level-complete dialog shows.
 */
using System.Collections;
using UnityEngine;

public class game1 : MonoBehaviour {
	public GameObject before;
	public bool check ;
	public bool check1 ;
	public bool check2 ;
	public bool check3;
	public bool check4 ;
	public bool check5 ;
	public bool check6 ;
	public bool check7;
	
	/// <summary>
	/// Static and separate from game.i, so level 3 keeps its own count, shared by all game1
	/// instances.
	/// </summary>
	public static int i;

	public void OnTriggerEnter(Collider collision)
	{
			if(GameController.down1 && collision.tag=="Mission")
		{
			if(collision.name=="colider11" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check)
				{
				i++;
				print (i);
				check=true;
				}
			}
			else if(collision.name=="colider21" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check1)
				{
				i++;
				print (i);
				check1=true;
				}
			}
			else if(collision.name=="colider31" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check2)
				{
				i++;
				print (i);
				check2=true;
				}
			}
			else if(collision.name=="colider41" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check3)
				{
				i++;
				print (i);
				check3=true;
				}
			}
			// A second chain starts here. A collider has only one name, though, so each call still
			// matches at most one branch and adds at most 1.
			if(collision.name=="colider12" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check4)
				{
					i++;
					print (i);
					check4=true;
				}
			}
			else if(collision.name=="colider22" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check5)
				{
					i++;
					print (i);
					check5=true;
				}
			}
			else if(collision.name=="colider33" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check6)
				{
					i++;
					print (i);
					check6=true;
				}
			}
			else if(collision.name=="colider44" && GameManager.Instance.i_CurrentLevel==3)
			{
				if(!check7)
				{
					i++;
					print (i);
					check7=true;
				}
			}
			// Example: after six distinct entries i is 6 and the panel slides; two more bring it
			// to 8 and end the level. iTween sends EnableTimeScale to this object when the
			// half-second slide ends.
			if(i==6 && GameManager.Instance.i_CurrentLevel==3)
			{
				Debug.Log ("win");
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
			else if(i==8 && GameManager.Instance.i_CurrentLevel==3)
			{
				GameObject.Find("Harverest").GetComponent<Rigidbody>().isKinematic=true;
				GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
			}
		}
	}
	public void Update()
	{
	}
	public IEnumerator DialogTimer()
	{
		yield return new WaitForSeconds(1f);
		before.SetActive(false);
	}
}
