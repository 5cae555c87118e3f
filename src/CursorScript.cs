using System.Collections;using System.Collections.Generic;
using UnityEngine;

public class CursorScript : MonoBehaviour
{
    private Camera cam;
    private Vector3 cursorPos;

    void Start()
    {
        cam = Camera.main;
    }

    void FixedUpdate()
    {        
        //set the position of the gameobject based on the position of where the mouse is
        Cursor.visible = false; 
        // Only x and y are used; z is fixed at -1 so the cursor draws in front of the scene.
        cursorPos = cam.ScreenToWorldPoint(Input.mousePosition);
        gameObject.transform.position = new Vector3(cursorPos.x, cursorPos.y, -1f);
    }
}
