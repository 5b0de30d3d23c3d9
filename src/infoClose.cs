using UnityEngine;

public class infoClose : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void infoThisClose () {
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Toggles this panel, so a second call hides it again.
	/// </summary>
	public void infoThisOpen () {
		if(gameObject.activeSelf==true){gameObject.SetActive(false);}
		else{
			gameObject.SetActive(true);}
	}
	
}
