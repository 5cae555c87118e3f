using System.Collections;using System.Collections.Generic;using UnityEngine;public class CameraScript : MonoBehaviour 
{
    private GameObject player;
    private Vector3 momentumVector;

    void Start()
    {
        player = GameObject.Find("player");
    }
    
    void Update()
    {
        //Scrolling zoom which works really badly
        Camera cam = gameObject.GetComponent<Camera>();
        // Each scroll step scales the size by its current value, so zoom is proportional; a scroll
        // delta of 1 or more would drive the size to zero or below.
        cam.orthographicSize = cam.orthographicSize - Input.GetAxis("Mouse ScrollWheel") * gameObject.GetComponent<Camera>().orthographicSize;
        
        //Following the player which its supposed to but the movement is jumpy
        momentumVector = player.GetComponent<Rigidbody2D>().velocity;
        // The camera leads the ship by half its velocity and sits 10 units back on z so the
        // sprites stay in front of it.
        transform.position = player.transform.position + momentumVector/2 - new Vector3(0,0, 10);
    }

    
}
