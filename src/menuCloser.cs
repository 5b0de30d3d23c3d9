using UnityEngine;

public class menuCloser : MonoBehaviour {
	float tm;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Hides itself after about 3 s active; the reset lets the count start again when it is
		// re-enabled.
		if(tm>3){
			gameObject.SetActive(false);
			tm=0f;
		}
		
		tm+=Time.deltaTime;
	}
}
