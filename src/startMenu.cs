using UnityEngine;

public class startMenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void mainLaunch () {
		Application.LoadLevel ("MainScene");
	}
	
	public void outGo () {
		// Application.Quit has no effect in the editor.
		Application.Quit ();
	}
	
	public void privacyGo () {
		Application.OpenURL("https://privacy.example/");
	}
	
}
