/*
 * Lets the mouse drag an object in the XY plane, keeping the grab offset so it does not jump to
 * the cursor. It raises down, move and up events for subscribers.
 */
using UnityEngine;
using System;

/// <summary>
/// The OnMouse callbacks need a collider to receive clicks.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class Drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    
    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown ()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
                
        if (ActionDownEvent != null) ActionDownEvent ();
    }

    void OnMouseDrag ()
    {
        Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
        // Z is forced to 0, so dragging never changes depth.
        gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
        
        if (ActionMoveEvent != null) ActionMoveEvent ();
    }

    void OnMouseUp ()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null) {
            ActionUpEvent ();
        }
    }
}
