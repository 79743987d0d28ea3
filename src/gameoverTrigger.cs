/*
 * When an object tagged runner enters, eases GOAT to local x 45 over four seconds.
 */
using UnityEngine;

public class gameoverTrigger : MonoBehaviour {
    void OnTriggerEnter(Collider col) {
        
        if (col.gameObject.tag == "runner") {

            Debug.Log("runner");
          iTween.MoveTo(GameObject.Find("GOAT"), iTween.Hash("x", 45f, "easeType", iTween.EaseType.easeOutQuad, "time", 4f, "isLocal", true));
        }
    }
}
