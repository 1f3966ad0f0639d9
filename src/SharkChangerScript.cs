using UnityEngine;

public class SharkChangerScript : MonoBehaviour
{
    tk2dSprite sharkSprite;
    public int sharkNum;



    // Use this for initialization
    void Start()
    {
        sharkSprite = GetComponent<tk2dSprite>();
        // Integer max is exclusive, so IDs are 0–6 and seven sprites are needed.
        sharkNum = Random.Range(0, 7);
        sharkSprite.SetSprite(sharkNum);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
