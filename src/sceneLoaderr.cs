/*
 * Shows a loading menu on scene start while all eight business menus are briefly enabled. It
 * disables them after 0.05 s and hides the loading menu after 1 s. Two handlers load the
 * bankFactory and Start scenes by name.
 */
using UnityEngine;

public class sceneLoaderr : MonoBehaviour {
	public GameObject menuBusiness1;
	public GameObject menuBusiness2;
	public GameObject menuBusiness3;
	public GameObject menuBusiness4;
	public GameObject menuBusiness5;
	public GameObject menuBusiness6;
	public GameObject menuBusiness7;
	public GameObject menuBusiness8;
	public GameObject loadingMenu;
	float sceneTime;int sceneTrig;

	// Use this for initialization
	void Start () {
		loadingMenu.gameObject.SetActive(true);
		sceneTime=0f;
		sceneTrig=0;
		
		menuBusiness1.gameObject.SetActive(true);
		menuBusiness2.gameObject.SetActive(true);
		menuBusiness3.gameObject.SetActive(true);
		menuBusiness4.gameObject.SetActive(true);
		menuBusiness5.gameObject.SetActive(true);
		menuBusiness6.gameObject.SetActive(true);
		menuBusiness7.gameObject.SetActive(true);
		menuBusiness8.gameObject.SetActive(true);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// sceneTrig stops the timer after one second; until then the menus are disabled again on
		// every frame past 0.05 s.
		if(sceneTrig==0){
		sceneTime+=Time.deltaTime;
		if(sceneTime>0.05f){
			menuBusiness1.gameObject.SetActive(false);
			menuBusiness2.gameObject.SetActive(false);
			menuBusiness3.gameObject.SetActive(false);
			menuBusiness4.gameObject.SetActive(false);
			menuBusiness5.gameObject.SetActive(false);
			menuBusiness6.gameObject.SetActive(false);
			menuBusiness7.gameObject.SetActive(false);
			menuBusiness8.gameObject.SetActive(false);
		}
		// Checked after the 0.05 s branch, so on the final frame the menus are hidden before the
		// loading menu goes.
		if(sceneTime>1f){
			sceneTrig=1;
			loadingMenu.gameObject.SetActive(false);
		}
		}
	}
	
	public void bankFactory () {
	Application.LoadLevel("bankFactory");
	}
	
	public void startScene () {
	Application.LoadLevel("Start");
	}
	
}
