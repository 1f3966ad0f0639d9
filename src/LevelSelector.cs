/*
 * Holds a static level number shared by all instances, starting at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour
{
    public static int level = 0;
	// Use this for initialization
    void Awake () {
  
	}
	
	void Start () {
    }
	void Update () {
    }
}
