/*
 * Runs the first of two drilling stops. While the truck sits in a trigger tagged Mission3 and
 * GameManager.Instance.b is 1, OnTriggerStay pins Model_Trucks_Flatbed to pos and rot and steps
 * through setup, lowering and drilling with one-shot flags. Once check2 is set, it does not finish
 * the level; instead it advances b and i to 2, shows go_Level21 and enables drill5 on the truck
 * for the next stop. A chain of Invoke calls brings the pause button back and, three seconds after
 * the hand-off, removes this component and releases the truck.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class drill4 : MonoBehaviour
{

    public Vector3 pos;

    public Vector3 rot;

    public GameObject camer;
    public GameObject rock;
    public GameObject rock1;
    /// <summary>
    /// check marks drilling started, chek1 marks setup done, check2 marks drilling finished with
    /// drilldown still set, and check9 marks the hand-off done.
    /// </summary>
    public bool check;
     public bool chek1;
    public bool check2;
    public bool check9;
    void OnTriggerStay(Collider collision)
    {
        if (collision.tag == "Mission3")
        {
           
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;

            GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;

            if (GameManager.Instance.b == 1)
            {
                if (chek1 != true)
                {
                    // This runs once because of chek1. Making the body kinematic keeps physics
                    // from moving the truck off the pinned spot.
                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[3].Hide =true;
                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed=0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed=0;
                    camer.SetActive(true);
                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                    chek1 = true;
                }
            }
            if (GameManager.Instance.up)
            {
                if (check2 != true)
                {
                    Debug.Log("11111");
                 GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = false;
                 GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
                 GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = true;
                }
            }
            // This runs on the first trigger frame after DialogTimer sets check2, and check9 stops
            // it from repeating. Setting b to 2 also stops the setup block above from matching
            // again. drill5 only reacts at its own Mission31 trigger.
            if (check2 == true && check9 != true)
            {
                check9 = true;
                Debug.Log("b");
                GameManager.Instance.b = 2;
                GameManager.Instance.go_Level21.SetActive(true);
                GameManager.Instance.i = 2;
                Invoke("wait", 2);
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill5>().enabled = true;
                bl_HudManager.instance.Huds[3].Hide = true;
                bl_HudManager.instance.Huds[4].Hide = false;

            }
            if (GameController.drilldown && GameManager.Instance.up == true)
            {
                Debug.Log("nnn");
                if (check != true)
                {
                    Debug.Log("true");
                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
                    // Starts the five-second timer once, guarded by check.
                    StartCoroutine(DialogTimer());
                    check = true;

                }

            }

        }
    }
    /// <summary>
    /// After five seconds, swaps rock for rock1, stops the particles and hides camer. check2 is set
    /// and wait1 scheduled only if drilldown is still true.
    /// </summary>
    public IEnumerator DialogTimer()
    {
        yield return new WaitForSeconds(5);
        Debug.Log("enter");
        rock.SetActive(false);
        rock1.SetActive(true);
        Debug.Log("hai");
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();
        if (GameController.drilldown == true)
        {
            Debug.Log("1");
            check2 = true;
            Invoke("wait1", 1);

        }
        camer.SetActive(false);
        check = true;

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Invoked two seconds after the hand-off. It only schedules destroy one second later.
    /// </summary>
    void wait()
    {
        Invoke("destroy", 1);
    }
    void wait1()
    {
        Debug.Log("2");
        Invoke("wait2", 1);
    }
    /// <summary>
    /// Removes the drill4 on the truck and undoes the stop. It releases the body, hides the
    /// buttons, tilts machine back to local x = -25 over two seconds, and clears up and drilldown
    /// so drill5 starts with both flags cleared.
    /// </summary>
    void destroy()
    {
        Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill4>());
        GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
        GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
        GameManager.Instance.up = false;
        GameController.drilldown = false;
    }
    /// <summary>
    /// Reached one second after wait1, which is about two seconds after check2 is set.
    /// </summary>
    void wait2()
    {
        Debug.Log("3");
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
    }
}
