/*
 * Bobs the object by adding maxUpAndDown times the sine of an advancing angle to its position,
 * with a short pause near 175 to 180 degrees. It spawns a splat above it at start and three more
 * at steps 22, 58 and 92, then destroys itself at step 100. Once the public isSplashed is true,
 * movement and every timed event stop.
 */
using UnityEngine;

public class SealMoveScript : MonoBehaviour
{
    protected float angle; //objects current angle.
    bool floatNow;
    int floatTimer;

    public bool isSplashed;

    int destroyTimer;

    public float maxUpAndDown = 1; //max distance to move up and down
    public float speed = 200.0f; //rotation speed
    protected float toRadians = (2 * Mathf.PI) / 360; //1 degrees

    public bool isFar;
    public bool isMid;
    public bool isNear;

    public GameObject waterSplat;

    // Use this for initialization
    void Start()
    {
        floatNow = false;
        floatTimer = 0;

        isSplashed = false;

        destroyTimer = 0;

        Instantiate(waterSplat, transform.position + new Vector3(-0.5f, 4.25f, -0.002f), transform.rotation);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //get the current angle
        if (!isSplashed)
        {
            if (!floatNow)
            {
                // With speed 200 and a 0.02 s step, the angle rises 4 degrees a step, but only
                // outside a pause.
                angle += speed * Time.deltaTime;
            }

            if (angle >= 175 && angle < 180)
            {
                floatNow = true;
                floatTimer++;

                // The pause holds the object still for 20 steps; the angle stays inside the window
                // meanwhile, so floatTimer counts every one of them.
                if (floatTimer == 20)
                {
                    floatNow = false;
                    floatTimer = 0;
                }
            }
            

            //if angle is greater than 360, reset.
            if (angle > 360)
                angle -= 360;

            //if rotated in Z, move height in x-axis else in y-axis
            if (transform.rotation.z != 0 && !floatNow)
                transform.position += new Vector3(maxUpAndDown * Mathf.Sin(angle * toRadians), 0, 0);
            else if (!floatNow)
                transform.position += new Vector3(0, maxUpAndDown * Mathf.Sin(angle * toRadians), 0);
        }
        else if (isSplashed)
        {

        }

        destroyTimer++;

        // The three splats drop from 0.25 to 1.75 units below the object as its step count nears
        // 100.
        if (destroyTimer == 22 && !isSplashed)
        {
            Instantiate(waterSplat, transform.position + new Vector3(0.25f, -0.25f, -0.002f), transform.rotation);
        }
        if (destroyTimer == 58 && !isSplashed)
        {
            Instantiate(waterSplat, transform.position + new Vector3(0.25f, -1.25f, -0.002f), transform.rotation);
        }
        if (destroyTimer == 92 && !isSplashed)
        {
            Instantiate(waterSplat, transform.position + new Vector3(0.25f, -1.75f, -0.002f), transform.rotation);
        }

        if (destroyTimer == 100 && !isSplashed)
        {
            destroyTimer = 0;
            Destroy(this.gameObject);
        }
    }
}
