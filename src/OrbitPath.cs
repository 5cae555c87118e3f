using System.Collections;using System.Collections.Generic;using UnityEngine;public class OrbitPath : MonoBehaviour 
{
    // Use this for initialization
    void Start()
    {         
        
    }    // Update is called once per frame
    /// <summary>
    /// Empty; the dot preview is handled by Trajectory.
    /// </summary>
    void Update()
    {
    }
}
