/*
 * Counts the distinct mission colliders an object touches on level 8, and at set counts drives the
 * end of the level. OnTriggerEnter acts only while GameController.down1 is true and the other
 * collider is tagged "Mission". A per-instance flag for each of sixteen named colliders lets each
 * one add to a static counter at most once. At twelve it slides the BeforeComplete panel in and,
 * through DialogTimer, hides before a second later. At sixteen it freezes Harverest and asks
 * GameController for the level-complete dialog.
 */
using UnityEngine;
using System.Collections;

public class game4 : MonoBehaviour {
    /// <summary>
    /// Object hidden once the count reaches twelve: at once when hurryup is set, and again after
    /// DialogTimer's one-second wait.
    /// </summary>
    public GameObject before;
    /// <summary>
    /// One flag per collider, from check for colider51 up to check15 for colider66. A set flag
    /// stops that collider from adding to the count again on this instance.
    /// </summary>
    public bool check;
    public bool check1;
    public bool check2;
    public bool check3;
    public bool check4;
    public bool check5;
    public bool check6;
    public bool check7;
    public bool check8;
    public bool check9;
    public bool check10;
    public bool check11;
    public bool check12;
    public bool check13;
    public bool check14;
    public bool check15;
    /// <summary>
    /// Static, so every game4 instance adds to the same count while the flags stay per instance.
    /// For example, two instances that each touch colider51 once raise it by two.
    /// </summary>
    public static int i = 0;

    void OnTriggerEnter(Collider collision) {
        if(GameController.down1) {
            if (collision.tag == "Mission") {
                // The chain matches at most one collider name per call. Names outside colider51 to
                // colider66, or any level other than 8, leave the count unchanged but still reach
                // the threshold checks below.
                if (collision.name == "colider51" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check) {
                        i++;
                        print(i);
                        check = true;
                    }
                }
                else if (collision.name == "colider52" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check1) {
                        i++;
                        print(i);
                        check1 = true;
                    }
                }
                else if (collision.name == "colider53" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check2) {
                        i++;
                        print(i);
                        check2 = true;
                    }
                }
                else if (collision.name == "colider54" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check3) {
                        i++;
                        print(i);
                        check3 = true;
                    }
                }
                else if (collision.name == "colider55" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check4) {
                        i++;
                        print(i);
                        check4 = true;
                    }
                }
                else if (collision.name == "colider56" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check5) {
                        i++;
                        print(i);
                        check5 = true;
                    }
                }
                else if (collision.name == "colider57" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check6) {
                        i++;
                        print(i);
                        check6 = true;
                    }
                }
                else if (collision.name == "colider58" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check7) {
                        i++;
                        print(i);
                        check7 = true;
                    }
                }
                else if (collision.name == "colider59" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check8) {
                        i++;
                        print(i);
                        check8 = true;
                    }
                }
                else if (collision.name == "colider60" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check9) {
                        i++;
                        print(i);
                        check9 = true;
                    }
                }
                else if (collision.name == "colider61" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check10) {
                        i++;
                        print(i);
                        check10 = true;
                    }
                }
                else if (collision.name == "colider62" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check11) {
                        i++;
                        print(i);
                        check11 = true;
                    }
                }
                else if (collision.name == "colider63" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check12) {
                        i++;
                        print(i);
                        check12 = true;
                    }
                }
                else if (collision.name == "colider64" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check13) {
                        i++;
                        print(i);
                        check13 = true;
                    }
                }
                else if (collision.name == "colider65" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check14) {
                        i++;
                        print(i);
                        check14 = true;
                    }
                }
                else if (collision.name == "colider66" && GameManager.Instance.i_CurrentLevel == 8) {
                    if (!check15) {
                        i++;
                        print(i);
                        check15 = true;
                    }
                }
                // Checked after every Mission trigger, counted or not, so this branch runs each
                // time while the count sits at twelve. For example, touching twelve distinct
                // colliders gives i == 12 here.
                if (i == 12 && GameManager.Instance.i_CurrentLevel == 8) {
                    Debug.Log("win");
                    // Both branches slide BeforeComplete to local x 0 over half a second and ask
                    // iTween to call EnableTimeScale on this object when done. hurryup only adds
                    // hiding before at once.
                    if (GameManager.Instance.hurryup) {
                        before.SetActive(false);
                        iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", this.gameObject));
                        StartCoroutine(DialogTimer());
                    }
                    else {
                        iTween.MoveTo(GameObject.Find("BeforeComplete"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeOutQuad, "time", 0.5f, "isLocal", true, "oncomplete", "EnableTimeScale", "oncompletetarget", this.gameObject));
                        StartCoroutine(DialogTimer());
                    }
                }
                else if (i == 16 && GameManager.Instance.i_CurrentLevel == 8) {
                    // Making the Harverest body kinematic stops physics from moving it while the
                    // dialog shows.
                    GameObject.Find("Harverest").GetComponent<Rigidbody>().isKinematic = true;
                    GameObject.Find("GamePlay").GetComponent<GameController>().ShowLevelCompleteDialog();
                }
            }
        }
    }

        // Update is called once per frame
        void Update () {
        

    }
    /// <summary>
    /// Waits one second of scaled time and then hides before. WaitForSeconds follows
    /// Time.timeScale, so a time scale of zero holds it back.
    /// </summary>
    public IEnumerator DialogTimer() {
        yield return new WaitForSeconds(1f);
        before.SetActive(false);
    }
}
