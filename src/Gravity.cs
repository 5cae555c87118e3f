using System.Collections;using System.Collections.Generic;using UnityEngine;public class Gravity : MonoBehaviour 
{
    private float mass;
    private float G;
    private GameObject sattelite;
    private Vector2 heading;
    private Vector2 gravForce;
    private Vector2 gravAccel;

    public Gravity()
    {
        mass = 10000000000000;
    }

	// Use this for initialization
    void Start()
    {
        G = 6.67259f * Mathf.Pow(10,-11); // Gravitational Constant
        sattelite = GameObject.Find("player");
    }
    
    void Update()
    {
        // The player is looked up by name every frame, so renaming it leaves this null.
        sattelite = GameObject.Find("player");

        //Applying gravity to objects

        heading = sattelite.transform.position - gameObject.transform.position; // Vector from this object to the player
        // The negated heading points from the player toward this object; force grows as 1/r², and
        // a player exactly at the centre gives a zero vector over zero distance.
        gravForce = -heading.normalized * (G * mass/heading.sqrMagnitude);  // Force of gravity (F = Gm1m2/r²)
        // Computed the same way as the force but not applied here.
        gravAccel = -heading.normalized * (G * mass/heading.sqrMagnitude);
    }

    void FixedUpdate()
    {
        //If object has a rigid body add gravity forces to that rigidbody
        if (sattelite.GetComponent<Rigidbody2D>() && !sattelite.GetComponent<Rigidbody2D>().isKinematic)
        {
            // The force is computed in Update and applied in FixedUpdate, so it can lag by one
            // frame.
            sattelite.GetComponent<Rigidbody2D>().AddForce(gravForce);
        }
    }
}
