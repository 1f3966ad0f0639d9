using UnityEngine;

public class TurbanScript : MonoBehaviour
{
    /// <summary>
    /// Static, so one value drives every instance's material choice.
    /// </summary>
    public static int turbanNum;
    public Material[] turbanMats;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Throws each frame unless turbanNum is a valid turbanMats index.
        GetComponent<Renderer>().material = turbanMats[turbanNum];
    }
}
