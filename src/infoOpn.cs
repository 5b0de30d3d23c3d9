using UnityEngine;

public class infoOpn : MonoBehaviour {
	public GameObject infoMenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Toggles the assigned panel, not this object; infoMenu must be set.
	/// </summary>
	public void infoOpen () {
		if(infoMenu.gameObject.activeSelf==true){infoMenu.gameObject.SetActive(false);}
		else{
			infoMenu.gameObject.SetActive(true);}
	}
	
}
