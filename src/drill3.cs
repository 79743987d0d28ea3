/*
 * Runs one drilling stop for the truck: while it sits in a trigger tagged Mission2 and
 * GameManager.Instance.b is 3, OnTriggerStay pins Model_Trucks_Flatbed to pos and rot. It then
 * steps through setup, lowering, drilling and finish, using four one-shot flags so each stage runs
 * once. Lowering and drilling wait on GameManager.Instance.up and GameController.drilldown.
 * DialogTimer runs five seconds after drilling starts and sets check5, and the next trigger frame
 * turns that into the level-complete dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class drill3 : MonoBehaviour
{
    public Vector3 pos;

    public Vector3 rot;

    public GameObject camer1;
    public GameObject rocked;
    public GameObject rocks;
    /// <summary>
    /// check3 marks drilling started, chek4 marks setup done, check5 marks drilling finished while
    /// drilldown was still set, and check9 marks the whole stop finished. Once check9 is set,
    /// OnTriggerStay does nothing.
    /// </summary>
    public bool check3;
    public bool chek4;
    public bool check5;
    public bool check9;
    void OnTriggerStay(Collider collision)
    {
        if (!check9)
        {
            if (collision.tag == "Mission2")
            {

                // This is overwritten on every physics frame the trigger is held, so the truck
                // stays on the drilling spot.
                GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;

                GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;

                if (GameManager.Instance.b == 3)
                {
                    if (chek4 != true)
                    {
                        // This block runs once per component because chek4 is set at its end.
                        // Making the body kinematic means physics forces no longer move the truck
                        // while it is pinned.
                        GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                        GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                        GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                        GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                        bl_HudManager.instance.Huds[2].Hide =true;
                        GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed=0;
                        GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed=0;
                        camer1.SetActive(true);
                        GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                       
                        chek4 = true;
                    }
                }
                // This is evaluated every frame while up is true and check5 is false, so these
                // renderer and button states are reapplied repeatedly rather than once.
                if (GameManager.Instance.up)
                {
                    if (check5 != true)
                    { GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                    }
                }
                if (check5 == true)
                {
                    Debug.Log("b");
                    if (GameManager.Instance.b == 3)
                    {
                        // Destroy takes effect at the end of the frame, so the rest of this call
                        // still runs, with up and drilldown already cleared.
                        check9 = true;
                        Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill3>());
                         GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
                        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
                        iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f,"isLocal", true));
                        
                        GameManager.Instance.up = false;
                        GameController.drilldown = false;
                        GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                        
                    }

                }
                // This fires once, guarded by check3. The outcome is decided five seconds later in
                // DialogTimer.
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
    }
    /// <summary>
    /// Waits five seconds, then swaps rocked for rocks, stops the particles, hides camer1 and swaps
    /// go_Level1 for go_Level11. check5 is set only if drilldown is still true at that moment, so
    /// clearing drilldown during the wait leaves the stop unfinished.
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
    /// Scheduled by name one second after check5 is set. It only logs.
    /// </summary>
    void wait1()
    {
        Debug.Log("2");
    }

}
