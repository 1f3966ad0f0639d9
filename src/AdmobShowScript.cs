/*
 * Empty component: Start does nothing, so attaching it adds no behaviour.
 */
using UnityEngine;

public class AdmobShowScript : MonoBehaviour {

	void Start () {
	}

}
