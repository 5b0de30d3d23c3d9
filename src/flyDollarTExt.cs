using UnityEngine;

public class flyDollarTExt : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Faces away from the camera so the TextMesh reads the right way round; Update repeats
		// this while it rises.
		transform.rotation=Quaternion.LookRotation(transform.position-Camera.main.transform.position);
		GetComponent<TextMesh>().text="+ "+ShopManager.flyTextValue.ToString ("F")+"$";
		Destroy(gameObject,1f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.up*20f*Time.deltaTime);
		transform.rotation=Quaternion.LookRotation(transform.position-Camera.main.transform.position);
	}
}
