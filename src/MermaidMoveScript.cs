/*
 * Drives a spawned object on fixed steps: it bobs by adding maxUpAndDown times the sine of an
 * advancing angle to its position, and pauses near 175 to 180 degrees to rise and sink in small
 * steps. A step counter spawns a wave at 50, a splat and wave removal at 300, and self-destruction
 * at 320. Once the public isSplashed is true, all of this stops and only the wave is removed each
 * step.
 */
using UnityEngine;

public class MermaidMoveScript : MonoBehaviour
{

    protected float angle; //objects current angle.
    bool floatNow;
    int floatTimer;

    public bool isSplashed;

    int destroyTimer;
    bool floatingUp;
    int floatingTimer;
    bool startFloating;

    Vector3 mermaidPos;

    public float maxUpAndDown = 1; //max distance to move up and down
    public float speed = 200.0f; //rotation speed
    protected float toRadians = (2 * Mathf.PI) / 360; //1 degrees

    public bool isFar;
    public bool isMid;
    public bool isNear;

    public GameObject waterSplat;
    public GameObject waterWave;

    private GameObject waveObject;

    void Start()
    {
        floatNow = false;
        floatTimer = 0;

        isSplashed = false;

        destroyTimer = 0;
        floatingUp = false;
        floatingTimer = 0;
        startFloating = false;

        Instantiate(waterSplat, transform.position + new Vector3(0.5f, 4.5f, -0.002f), transform.rotation);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //get the current angle
        if (!isSplashed)
        {
            if (!floatNow)
            {
                // The angle only advances outside a pause, so once it enters the 175 to 180 window
                // it stays there until the pause ends.
                angle += speed * Time.deltaTime;
            }

            if (angle >= 175 && angle < 180)
            {
                floatNow = true;
                floatingUp = true;
                floatTimer++;

                // The pause lasts 240 steps. After it the angle moves on, but if one step of speed
                // times deltaTime keeps it below 180, the pause starts again.
                if (floatTimer == 240)
                {
                    floatNow = false;
                    floatTimer = 0;
                    floatingUp = false;
                    floatingTimer = 0;
                }
            }

            //if angle is greater than 360, reset.
            if (angle > 360)
                angle -= 360;

            //if rotated in Z, move height in x-axis else in y-axis
            if (transform.rotation.z != 0 && !floatNow)
                transform.position += new Vector3(maxUpAndDown * Mathf.Sin(angle * toRadians), 0, 0);
            else if(!floatNow)
                transform.position += new Vector3(0, maxUpAndDown * Mathf.Sin(angle * toRadians), 0);
        }

        // This counts every step, splashed or not, but each threshold below also needs isSplashed
        // to be false, so a splashed object never reaches self-destruction here.
        destroyTimer++;

        if (destroyTimer == 50 && !isSplashed)
        {
            // Each distance flag that is set spawns its own wave, with nearer ones larger and
            // lower; waveObject keeps only the last one spawned.
            if (isNear)
            {
                waveObject = Instantiate(waterWave, transform.position + new Vector3(0.5f, -0.9f, -0.002f), transform.rotation);
                waveObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            if (isMid)
            {
                waveObject = Instantiate(waterWave, transform.position + new Vector3(0.5f, -0.67f, -0.002f), transform.rotation);
                waveObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            }
            if (isFar)
            {
                waveObject = Instantiate(waterWave, transform.position + new Vector3(0.5f, -0.66f, -0.002f), transform.rotation);
                waveObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            }
        }

        // A closing splat appears above the object, and the wave from step 50 is removed.
        if (destroyTimer == 300 && !isSplashed)
        {
            Instantiate(waterSplat, transform.position + new Vector3(0.5f, 0.85f, -0.002f), transform.rotation);

            Destroy(waveObject);
        }

        if (destroyTimer == 320 && !isSplashed)
        {
            destroyTimer = 0;
            Destroy(this.gameObject);
        }
        
        // During a pause the object rises 0.01 a step for 60 steps, then sinks for 60, so a
        // 240-step pause holds two full 0.6-unit rise-and-fall cycles and ends with startFloating
        // back at false.
        if(floatingUp && !isSplashed)
        {
            if(!startFloating)
            {
                mermaidPos = transform.position;

                mermaidPos += new Vector3(0, 0.01f, 0);

                transform.position = mermaidPos;



                floatingTimer++;

                if (floatingTimer == 60)
                {
                    floatingTimer = 0;
                    startFloating = true;
                }
            }
            else if (startFloating)
            {
                mermaidPos = transform.position;

                mermaidPos -= new Vector3(0, 0.01f, 0);

                transform.position = mermaidPos;

                floatingTimer++;

                if (floatingTimer == 60)
                {
                    floatingTimer = 0;
                    startFloating = false;
                }
            }
        }

        // After splashing, only the wave is cleaned up; the movement and the timed events above no
        // longer act.
        if (isSplashed)
        {
            Destroy(waveObject);
        }
    }
}
