using UnityEngine;

public class sunMoving : MonoBehaviour {
	float sSpeed;
	// Use this for initialization
	void Start () {
		sSpeed=0.4f;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.up*sSpeed*Time.deltaTime);
		transform.Translate(Vector3.right*(sSpeed/2)*Time.deltaTime);
		// Speed drops 0.2% each frame; at 60 fps it halves in about 6 s.
		sSpeed*=0.998f;
	}
}
