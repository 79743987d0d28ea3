/*
 * Cuts a rock while a rock-tagged collider stays here and GameManager.cut is set: the rock is
 * destroyed, rock1 and rock2 are shown in turn, and the truck is shown and released.
 */
using UnityEngine;

public class drill1 : MonoBehaviour
{
	public GameObject rock1;
	public GameObject truck;
	public GameObject rock2;
	/// <summary>
	/// Static, so after one cut every drill1 instance ignores rocks while it stays true.
	/// </summary>
	public static bool che = false;
	public int i = 1;
	public void OnTriggerStay(Collider collision){
		if(collision.tag == "rock"){
			if(GameManager.Instance.cut){
				if(!che){
					Debug.Log("vvv");
					collision.gameObject.transform.parent = GameObject.Find("cutt").transform;
					
					Destroy(collision.gameObject);
					if(i==1){
						rock1.SetActive(true);
						i = 2;
					}else{
						rock2.SetActive(true);
						i =1;
					}
					this.truck.SetActive(true);
					GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
					che = true;
				}
			}
		}
	}
	void Update(){
	
	}
}
