/*
 * Floating tax label. Start reads the static minTxtVal once, so set it before spawning. The text
 * then sinks, keeps facing away from the camera, and is destroyed after one second.
 */
using UnityEngine;

public class flyDollMinusTxt : MonoBehaviour {
	public static double minTxtVal;
	// Use this for initialization
	void Start () {
		transform.rotation=Quaternion.LookRotation(transform.position-Camera.main.transform.position);
		GetComponent<TextMesh>().text="- "+minTxtVal.ToString ("F")+"$ Tax";
		Destroy(gameObject,1f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(-Vector3.up*5f*Time.deltaTime);
		transform.rotation=Quaternion.LookRotation(transform.position-Camera.main.transform.position);
	}
}
