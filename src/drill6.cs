/*
 * Runs the second drilling stop, which drill7 enables. While the truck sits in a trigger tagged
 * Mission33 and GameManager.Instance.b is 2, OnTriggerStay pins Model_Trucks_Flatbed to pos and
 * rot and steps through setup, lowering, drilling and finish with one-shot flags.
 * GameManager.Instance.up and GameController.drilldown advance the lowering and drilling.
 * DialogTimer runs five seconds into drilling and sets check5. The next trigger frame then removes
 * this component, tilts the machine back and shows the level-complete dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class drill6 : MonoBehaviour
{

    public Vector3 pos;

    public Vector3 rot;

    public GameObject camer1;
    public GameObject rocked;
    public GameObject rocks;
    /// <summary>
    /// check3 means drilling started, chek4 means setup done, check5 means drilling finished, and
    /// check9 means the finish is done.
    /// </summary>
    public bool check3;
    public bool chek4;
    public bool check5;
    public bool check9;
    void OnTriggerStay(Collider collision)
    {
        if (collision.tag == "Mission33")
        {
          
            // The truck is pinned on every physics frame the trigger is held.
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;

            GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;

            if (GameManager.Instance.b == 2)
            {
                if (chek4 != true)
                {
                    // This runs once because of chek4. It hides Huds entry 6, which drill7 made
                    // visible at the hand-off.
                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[6].Hide =true;
                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed=0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed=0;
                    camer1.SetActive(true);
                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                    
                    chek4 = true;
                }
            }
            // This is reapplied every frame while up is true and check5 is still false. In this
            // branch the down button is left enabled.
            if (GameManager.Instance.up)
            {
                if (check5 != true)
                { GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                }
            }
            if (check5 == true)
            {
                Debug.Log("b");
                // check9 makes the finish run only once. Destroy only removes the component at the
                // end of the frame.
                if (GameManager.Instance.b == 2 && check9 != true)
                {
                    check9 = true;
                    Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill6>());
                   GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
                    iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f,"isLocal", true));
                    GameManager.Instance.up = false;
                    GameController.drilldown = false;
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                   GameController.drilldown = false;
                }

            }
            // Starts drilling once, guarded by check3.
            if (GameController.drilldown && GameManager.Instance.up == true)
            {
                Debug.Log("nnn");
                if (check3 != true)
                {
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
    /// <summary>
    /// After five seconds, swaps rocked for rocks, stops the particles, hides camer1 and shows
    /// go_Level11 in place of go_Level1. check5 is set only if drilldown is still true after the
    /// wait.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        yield return new WaitForSeconds(5);
        Debug.Log("enter");
        rocked.SetActive(false);
        rocks.SetActive(true);
        Debug.Log("hai");
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        if (GameController.drilldown == true)
        {
            Debug.Log("1");
            check5 = true;
            Invoke("wait1", 1);

        }
        camer1.SetActive(false);
        GameManager.Instance.go_Level11.SetActive(true);
        GameManager.Instance.go_Level1.SetActive(false);
        check3 = true;

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Called one second after check5 is set. It only logs.
    /// </summary>
    void wait1()
    {
        Debug.Log("2");
    }

}
