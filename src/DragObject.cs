using UnityEngine;

/// <summary>
/// Moves whatever object a touch lands on along a plane through this object.
/// </summary>
public class DragObject : MonoBehaviour
{
    public GUIText message;

    Transform pickedObject = null;
    Vector3 lastPlanePoint;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        //Define a Drag Plane facing up and with the position of the dragged object
        Plane DragPlane = new Plane(transform.up, transform.position);
        //Make touch response system work concurrently with mouse control
        foreach (Touch touch in Input.touches)
        {

            // Then use one Raycast per finger when pressing the screen
            Ray touchRay = Camera.main.ScreenPointToRay(touch.position);

            // Then calculate if and when the ray hits the DragPlane
            float dragDistance = 0.0f;
            DragPlane.Raycast(touchRay, out dragDistance);

            // And find the matching DragPlane point toward where the player is clicking/dragging
            Vector3 planePoint = touchRay.GetPoint(dragDistance);
            //just in case, check in the log window what is happening
            Debug.Log("Point=" + planePoint);

            // All fingers share a single pickedObject, so with several touches the latest Began
            // event decides which object moves.
            if (touch.phase == TouchPhase.Began)
            {
                RaycastHit hit;

                // Picking reaches 1000 units along the ray. A touch that hits nothing clears the
                // selection.
                if (Physics.Raycast(touchRay, out hit, 1000))
                {
                    pickedObject = hit.transform;
                    lastPlanePoint = planePoint;
                }
                else
                {
                    pickedObject = null;
                }

            }
            else if (touch.phase == TouchPhase.Moved)
            {
                if (pickedObject != null)
                {
                    // The object moves by the change between plane points rather than jumping to
                    // the touch point, so the grab offset stays the same. For example, a move from
                    // (1,0,2) to (1,0,3) shifts it 1 unit in z.
                    pickedObject.position = pickedObject.position + (planePoint - lastPlanePoint);
                    lastPlanePoint = planePoint;
                }

            }
            else if (touch.phase == TouchPhase.Ended)
            {
                pickedObject = null;
            }

        }
	}
}
