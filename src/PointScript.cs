/*
 * Shows pointVal as text, moves the object up by speed units per second each physics step, and
 * destroys it after destroyTime steps.
 */
using UnityEngine;

public class PointScript : MonoBehaviour
{
    int destroyCounter;
    int destroyTime = 100;

    float speed = 4.0f;

    public int pointVal;

    tk2dTextMesh pointText;

	// Use this for initialization
	void Start ()
    {
        pointText = GetComponent<tk2dTextMesh>();
        pointText.text = pointVal.ToString();
        destroyTime = 100;
        speed = 4.0f;
        destroyCounter = 0;
	}
	
	// Update is called once per frame
	void FixedUpdate ()
    {
        float displacement = Time.deltaTime * speed;
        transform.Translate(0, displacement, 0);

        destroyCounter++;

        // With 100 steps at a 0.02 s step, the text lives 2 seconds and climbs 8 units.
        if(destroyCounter >= destroyTime)
        {
            destroyCounter = 0;
            Destroy(this.gameObject);
        }
	}
}
