using UnityEngine;

public class MoneyCube : MonoBehaviour {

	// Use this for initialization
	
	static float cashSum;
	float cubeSide;
	
	void Start () {
		cashSum=(float)(GameManager.cash2+1);
		// Height scales with cashSum: 8000 gives a side of 2, and 16000 would give 4.
		cubeSide=(cashSum/8000)*2;
		transform.localScale=new Vector3(10,cubeSide,10);
		Debug.Log("money= "+cashSum+".  Side= "+cubeSide);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
