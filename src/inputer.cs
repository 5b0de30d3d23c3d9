/*
 * Waits until menuN, menuV and menuS all equal 1, then asks lineMaker to build once and hides the
 * info panel; setting trigg to 1 reopens the panel.
 */
using UnityEngine;

public class inputer : MonoBehaviour {
	public GameObject infoText;
	public GameObject inputField;
	
	public static int menuN;
	public static int menuV;
	public static int menuS;
	public static int trigg;
	// Use this for initialization
	
	public void EnableInpButton () {
		infoText.gameObject.SetActive(true);
	}
	
	public void CancelButton () {
		infoText.gameObject.SetActive(false);
	}
	
	void Start () {
		menuN=0;
		menuV=0;
		menuS=0;
	}
	
	// Update is called once per frame
	void Update () {
	if(menuN==1 && menuV==1 && menuS==1){
		lineMaker.fab1=1;
		// Clearing all three flags gives one build per completed entry.
		menuN=0;menuV=0;menuS=0;
		infoText.gameObject.SetActive(false);
	}
	
	if(trigg==1){
		infoText.gameObject.SetActive(true);
		trigg=0;
	}
	}
}
