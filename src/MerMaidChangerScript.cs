using UnityEngine;

public class MerMaidChangerScript : MonoBehaviour
{
    tk2dSprite mermaidSprite;
    public int mermaidNum;

	// Use this for initialization
	void Start ()
    {
        mermaidSprite = GetComponent<tk2dSprite>();
        // Integer Random.Range excludes the max, so IDs are 0–9 and ten sprites are needed.
        mermaidNum = Random.Range(0, 10);
        mermaidSprite.SetSprite(mermaidNum);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
