/*
 * Runs the first of two drilling stops. In a trigger tagged Mission32, with GameManager.Instance.b
 * at 1, OnTriggerStay pins Model_Trucks_Flatbed to pos and rot and moves through setup, lowering
 * and drilling with one-shot flags. When DialogTimer sets check2, the next trigger frame raises b
 * and i to 2, shows go_Level31 and enables drill6 on the truck for the next stop. Two seconds
 * later, wait releases the truck and resets the shared flags. A second after that, destroy removes
 * this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class drill7 : MonoBehaviour
{

    public Vector3 pos;

    public Vector3 rot;

    public GameObject camer;
    public GameObject rock;
    public GameObject rock1;
    /// <summary>
    /// check means drilling started, chek1 means setup done, check2 means drilling finished with
    /// drilldown still set, and check9 means the hand-off is done.
    /// </summary>
    public bool check;
     public bool chek1;
    public bool check2;
    public bool check9;
    void OnTriggerStay(Collider collision)
    {
        if (collision.tag == "Mission32")
        {
           
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;

            GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;

            if (GameManager.Instance.b == 1)
            {
                if (chek1 != true)
                {
                    // This runs once because of chek1. Making the body kinematic stops physics
                    // from moving the pinned truck, and Huds entry 5 is hidden on arrival.
                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[5].Hide =true;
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
            // This runs on the first trigger frame after check2 is set, and check9 stops it from
            // repeating. Once b becomes 2, the setup block stops matching, and 2 is the value
            // drill6 waits for.
            if (check2 == true && check9 != true)
            {
                check9 = true;
                Debug.Log("b");
                GameManager.Instance.b = 2;
                GameManager.Instance.go_Level31.SetActive(true);
                GameManager.Instance.i = 2;
                Invoke("wait", 2);
                GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill6>().enabled = true;
                bl_HudManager.instance.Huds[5].Hide = true;
                bl_HudManager.instance.Huds[6].Hide = false;

            }
            // Both flags are required, and check limits this to a single start.
            if (GameController.drilldown && GameManager.Instance.up == true)
            {
                Debug.Log("nnn");
                if (check != true)
                {
                    Debug.Log("true");
                    GameObject.Find("arrowpoint21").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
                    StartCoroutine(DialogTimer());
                    check = true;

                }

            }

        }
    }
    /// <summary>
    /// Five seconds in, swaps rock for rock1, stops the particles and hides camer. check2 is set
    /// and wait1 scheduled only if drilldown is still true, so the pause button comes back two
    /// seconds after that.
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
    /// Runs two seconds after the hand-off. Unlike in drill4, the truck release, button hiding,
    /// machine tilt to local x = -25 and flag reset all happen here, before the component is
    /// removed.
    /// </summary>
    void wait()
    {
        GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = false;
        GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
        iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f, "isLocal", true));
        GameManager.Instance.up = false;
        GameController.drilldown = false;

        Invoke("destroy", 1);
    }
    void wait1()
    {
        Debug.Log("2");
        Invoke("wait2", 1);
    }
    /// <summary>
    /// Removes the drill7 on the truck one second after wait.
    /// </summary>
    void destroy()
    {
        Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill7>());
    }
    /// <summary>
    /// Re-enables pause about two seconds after check2 is set.
    /// </summary>
    void wait2()
    {
        Debug.Log("3");
        GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = true;
    }
}
