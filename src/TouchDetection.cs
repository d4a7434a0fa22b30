/*
 * Turns UI pointer presses into per-frame flags: touchStart is true for one frame after a press,
 * and touchEnd for one frame after release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TouchDetection : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
    public bool touchStart;
    public bool touchMoved;
    public bool touchEnd;
    /// <summary>
    /// While the pointer is held, the count goes 1 (touchStart) and then stays at 2. Release sets
    /// it to 3, which Update turns into touchEnd and resets to 0. If press and release both land
    /// before Update runs, touchStart never fires.
    /// </summary>
    int touchSteps = 0;
    public void OnPointerDown(PointerEventData eventData)
    {
        touchMoved = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        touchMoved = false;
        touchSteps = 3;
    }

    void Update()
    {
        if (touchMoved && touchSteps <= 1)
        {
            touchSteps++; 
        }
        if(touchSteps == 1)
        {
            touchStart = true;
        }
        else
           touchStart = false;

        if (touchSteps == 3)
        {
            touchEnd = true;
            touchSteps = 0;
        }
        else
            touchEnd = false;

    }
}
