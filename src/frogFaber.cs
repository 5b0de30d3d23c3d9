/*
 * Squashes and stretches this object while a corporate sign is hidden, then destroys itself and
 * shows the sign again.
 */
using UnityEngine;

public class frogFaber : MonoBehaviour {
	float timm;float animTime;
	public GameObject corpSig1;

	// Use this for initialization
	void Start () {
		timm=0f;
		animTime=0f;
		
		// If both businesses are active, the second check wins and corpSign2 is the one hidden.
		GameObject corp1=GameObject.Find("Canvas"+"/"+"Business1");
		GameObject corp2=GameObject.Find("Canvas"+"/"+"Business2");
		if(corp1.activeSelf==true){corpSig1=GameObject.Find("corpSign1");}
		if(corp2.activeSelf==true){corpSig1=GameObject.Find("corpSign2");}
		corpSig1.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		animTime+=Time.deltaTime;
		timm-=Time.deltaTime;
		// Steps are fixed per frame rather than scaled by time. The object grows during 0–0.2 s
		// and 0.4–0.5 s, and shrinks during 0.2–0.4 s and 0.5–0.6 s.
		if(animTime<=0.2f || (animTime>0.4f && animTime<=0.5f)){
				transform.localScale+=new Vector3(0f,0.6f,0f);
				transform.position+=new Vector3(0f,0.3f,0f);
			}else
				if(animTime<=0.4f || (animTime>0.5f && animTime<=0.6f)){
				transform.localScale+=new Vector3(0f,-0.6f,0f);
				transform.position+=new Vector3(0f,-0.3f,0f);
				}else
					if(animTime>0.6f){
						Destroy(gameObject);
						corpSig1.SetActive(true);
					}
					timm=0.01f;
						
	}
	
}
