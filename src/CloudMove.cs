/*
 * Scrolls the main texture offset by elapsed time times MoveInX and MoveInY each physics step.
 */
using UnityEngine;

public class CloudMove : MonoBehaviour {

    public float MoveInY;
    public float MoveInX = 0.05f;

    void FixedUpdate()
    {
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(Time.time * MoveInX, Time.time * MoveInY));
    }

}
