using System.Collections;using System.Collections.Generic;using UnityEngine;public class PlayerMovement : MonoBehaviour 
{
    private Rigidbody2D rigid;
    private GameObject Trail;
    private ParticleSystem trailSystem;

    // Use this for initialization
    void Start()
    {
        rigid = gameObject.GetComponent<Rigidbody2D>();         // Getting the rigidbody from the player
        // The first child must carry the ParticleSystem used as exhaust.
        Trail = transform.GetChild(0).gameObject;               // Getting the thruster from the player
        trailSystem = Trail.GetComponent<ParticleSystem>();     // Getting a reference to the particle system on that thruster
        
        // This value is 6.673 raised to -11, not 6.673×10⁻¹¹, and it differs from the constant
        // used in Gravity.
        float G = Mathf.Pow(6.673f, -11);                       // Gravitational Constant
        float M = 2*Mathf.Pow(10,15);                           // Mass 

        Vector2 heading = gameObject.transform.position - GameObject.Find("Planet").transform.position;   // Finding the distance from the player and the planet

        // The push is applied once along world up and scaled by √(GM/r), the circular orbit speed
        // formula, but it is sent as a force rather than a velocity change.
        rigid.AddForce(Vector2.up * Mathf.Sqrt(G*M/heading.magnitude));                 // Applying the force needed to make the player orbit a planet
    }    // Update is called once per frame
    void Update()
    {
        // Emission is reset every frame so exhaust shows only while thrust is held.
        trailSystem.startSpeed = 0;                                                                 // Making sure the thruster doesnt exist 
        trailSystem.emissionRate = 0;                                                               // Making sure the thruster doesnt exist 

        if (Input.GetButton("Vertical")) {                                                          // If we press accelerate/deccelerate
            // The force is scaled by deltaTime and 200, so the push per second stays about the
            // same at any frame rate.
            rigid.AddForce(Input.GetAxis("Vertical")*gameObject.transform.up * Time.deltaTime*200); // Apply the force
            trailSystem.emissionRate = 100;                                                         // Generate some exhaust for the thruster
            // Negative axis input while braking gives a negative start speed, reversing the
            // exhaust.
            trailSystem.startSpeed = Input.GetAxis("Vertical") * 5;                                 // Make the exhaust un at the speed that we are moving
        }   
        
        if (Input.GetButton("Dampen")){                                                             // If we press slow down
            // The drag is proportional to velocity, so it slows the ship without ever pushing it
            // backward.
            rigid.AddForce(-rigid.velocity/2*Time.deltaTime*200);                                   // Apply a force half the size and pointing in the opposite direction of the current velocity.
        }     
        Debug.DrawRay(transform.position, rigid.velocity);                                          // Render a ray of the path of the velocity


        var cursor = GameObject.Find("Cursor").transform.position;                                  // Get the position of the cursor
        // The forward axis is kept and up is aimed at the cursor, so in 2D the ship's nose faces
        // the mouse.
        var rotation = Quaternion.LookRotation(transform.forward, cursor - transform.position);     // Get a certain quaternion that is looking to rotate our players rotation to move towards the mouse
        transform.rotation = rotation;                                                              // Apply this rotation to our player.
    }




}
