/*
 * Builds once per fab1 request, placing a line and a factory at z = counter.length*2.
 */
using UnityEngine;

public class lineMaker : MonoBehaviour {
	
	
	
	public static int fab1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	if(fab1==1){
	fab1=0;
		Instantiate(Resources.Load("lineFab"), new Vector3(0,1,(counter.length*2)),Quaternion.identity);
	GameObject instance2=Instantiate(Resources.Load("factoryFab"), new Vector3(-5,1,(counter.length*2)),Quaternion.identity) as GameObject;
	// counter.value1 is an int, so this is integer division: 250 gives 2, and anything under 100
	// gives 0.
	float instSize=counter.value1/100;
	instance2.transform.localScale+=new Vector3(1,instSize,1);
	}
	}
}
