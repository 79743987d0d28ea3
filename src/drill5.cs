/*
 * Runs the second drilling stop, which drill4 enables. While the truck sits in a trigger tagged
 * Mission31 and GameManager.Instance.b is 2, OnTriggerStay pins Model_Trucks_Flatbed to pos and
 * rot and moves through setup, lowering, drilling and finish with one-shot flags. Lowering and
 * drilling wait on GameManager.Instance.up and GameController.drilldown. DialogTimer fires five
 * seconds after drilling begins and sets check5, and the next trigger frame turns that into
 * tilting the machine back and showing the level-complete dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class drill5 : MonoBehaviour
{

    public Vector3 pos;

    public Vector3 rot;

    public GameObject camer1;
    public GameObject rocked;
    public GameObject rocks;
    /// <summary>
    /// check3 marks drilling started, chek4 marks setup done, check5 marks drilling finished, and
    /// check9 marks the finish done.
    /// </summary>
    public bool check3;
    public bool chek4;
    public bool check5;
    public bool check9;
    void OnTriggerStay(Collider collision)
    {
        if (collision.tag == "Mission31")
        {
            
            // This is reapplied every frame the trigger is held, so the truck stays on the
            // drilling spot.
            GameObject.Find("Model_Trucks_Flatbed").transform.localPosition = pos;

            GameObject.Find("Model_Trucks_Flatbed").transform.eulerAngles = rot;

            if (GameManager.Instance.b == 2)
            {
                if (chek4 != true)
                {
                    // This runs once because of chek4. Huds entry 4 is the one drill4 showed at
                    // the hand-off, and it is hidden here on arrival.
                    GameObject.Find("Model_Trucks_Flatbed").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("PauseBtn").GetComponent<tk2dButton>().enabled = false;
                    GameObject.Find("down").GetComponent<MeshRenderer>().enabled = true;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = true;
                    Debug.Log("123gg");
                    GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
                    GameObject.Find("dri").GetComponent<tk2dButton>().enabled = true;
                    bl_HudManager.instance.Huds[4].Hide =true;
                    GameObject.Find("Rectangle001").GetComponent<repeattex>().scrollSpeed=0;
                    GameObject.Find("Rectangle003").GetComponent<repeattex>().scrollSpeed=0;
                    camer1.SetActive(true);
                    GameObject.Find("arrowpoint11").GetComponent<MeshRenderer>().enabled = true;
                   
                    chek4 = true;
                }
            }
            // This repeats each frame until check5 is set, keeping the down button disabled and
            // arrowpoint21 shown.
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
                // check9 makes the finish run only once, because Destroy of the component is
                // deferred to the end of the frame.
                if (GameManager.Instance.b == 2 && check9 != true)
                {
                    check9 = true;
                    Destroy(GameObject.Find("Model_Trucks_Flatbed").GetComponent<drill5>());
                    
                     GameObject.Find("down").GetComponent<MeshRenderer>().enabled = false;
                    GameObject.Find("dri").GetComponent<MeshRenderer>().enabled = false;
                    iTween.RotateTo(GameObject.Find("machine"), iTween.Hash("x", -25f, "easeType", iTween.EaseType.easeOutQuad, "time", 2f,"isLocal", true));
                    
                    GameManager.Instance.up = false;
                    GameController.drilldown = false;
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                    
                }

            }
            // Needs both flags to be true, and fires once through check3.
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
    /// Five seconds after drilling starts, swaps rocked for rocks, stops the particles, hides
    /// camer1, and switches go_Level1 off and go_Level11 on. check5 is set only if drilldown is
    /// still true.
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
    /// Runs one second after check5 is set, and only logs.
    /// </summary>
    void wait1()
    {
        Debug.Log("2");
    }

}
