/*
 * Spins the drill object about its y axis while GameController.down1 holds, at speed degrees per
 * second.
 */
using UnityEngine;

public class gamewin : MonoBehaviour {
    public static float speed = 20f;
    public Transform replace;
    public Vector3 currentposition;
    public Vector3 lastpoistion;
    public float distance;
    public bool stop;
    public bool stop1;
    public bool position = true;
    
	// Use this for initialization
	void Start () {
        // Start replaces the field's initial 20, so the spin runs at 400 degrees per second.
        speed = 400;
	}
	
	// Update is called once per frame
	void Update () {

        if (GameController.down1) {
            GameObject.Find("drill").transform.Rotate(0, speed * Time.deltaTime, 0);
        }
    }
}
