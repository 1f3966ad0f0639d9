using UnityEngine;

public class SealChangerScript : MonoBehaviour
{
    tk2dSprite sealSprite;
    public int sealNum;

    // Use this for initialization
    void Start()
    {
        sealSprite = GetComponent<tk2dSprite>();
        // Max is exclusive, so IDs are 0–7 and eight sprites are needed.
        sealNum = Random.Range(0, 8);
        sealSprite.SetSprite(sealNum);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
