using System.Collections;using System.Collections.Generic;using UnityEngine;public class Trajectory : MonoBehaviour 
{
    private GameObject orbiter;
    private GameObject[] dots;
    private float G;
    private Vector2 gravAccel;

       // Use this for initialization
    void Start () {
        orbiter = GameObject.Find("player");                    // Getting the player gameobject
        // The number of tagged dots sets how many preview points are drawn; the order matches what
        // Unity returns.
        dots = GameObject.FindGameObjectsWithTag("dot");        // Finding the gameobjects with the dot tag

        G = 6.67259f * Mathf.Pow(10,-11);                       // Gravitation Constant
    }
    
    void FixedUpdate()
    {       
        for (int cnt = 0; cnt < dots.Length; cnt++)
        {
            Vector2 heading = orbiter.transform.position - GameObject.Find("Planet").transform.position;
            // The planet mass here is written inline and must match the mass in Gravity for the
            // preview to follow the real path.
            gravAccel = -heading.normalized * (G * 10000000000000 / heading.sqrMagnitude);
            // Dot index cnt is used as the time in seconds, so dot 0 sits on the ship.
            dots[cnt].transform.position = CalculateFuturePos(gravAccel, cnt);
        }

    }


    Vector2 CalculateFuturePos(Vector2 gravity, float time)
    {       
        Vector2 velocity = orbiter.GetComponent<Rigidbody2D>().velocity;        // Getting playerVelocity Vector

        Debug.DrawRay(orbiter.transform.position, velocity);                    // Render a ray of the velocity
        // The field gravAccel is used rather than the gravity parameter; acceleration stays fixed
        // at its current value, so far dots drift from the true orbit.
        float futurePosX = velocity.x * time + 0.5f * gravAccel.x * time * time;  // Find the predicted position of the horizontal coordinate
        float futurePosY = velocity.y * time + 0.5f * gravAccel.y * time * time;  // Find the predicted position of the vertical coordinate

        return new Vector2(futurePosX + orbiter.transform.position.x, futurePosY + orbiter.transform.position.y);       // Return the predicted position in a vector2
    }
}
