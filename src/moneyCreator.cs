using UnityEngine;

/// <summary>
/// While dollarTrig1 is 1, spawns coin piles until their total reaches dollarValue, then plays the
/// cash sound and resets.
/// </summary>
public class moneyCreator : MonoBehaviour {

	// Use this for initialization
	public  AudioClip cashSound;
	
	public static int dollarTrig1;
	public static double dollarValue;
	/// <summary>
	/// Running total of value already spawned; each pile adds its own denomination.
	/// </summary>
	private int dValue;
	public GameObject dollar1Fab;
	public GameObject dollar10Fab;
	public GameObject dollar100Fab;
	public GameObject dollar1000Fab;
	public GameObject dollar10kFab;
	public GameObject dollar100kFab;
	public GameObject dollar1Mfab;
	float timm;
	void Start () {
		dValue=0;
		
		timm=0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(dollarTrig1==1){
			
			if(dValue<dollarValue){
			timm-=Time.deltaTime;
				if(timm<=0f){
					// Only the largest fitting denomination spawns each tick.
					float dValueM=Mathf.Floor(((float)dollarValue-dValue)/1000000);
					float dValueK100=Mathf.Floor(((float)dollarValue-dValue)/100000);
					float dValueK=Mathf.Floor(((float)dollarValue-dValue)/10000);
					float dValueK1=Mathf.Floor(((float)dollarValue-dValue)/1000);
					float dValue100=Mathf.Floor(((float)dollarValue-dValue)/100);
					// Example: 2,350 left gives 0 ten-thousands, 2 thousands, 23 hundreds and 235
					// tens, so one 1000 pile spawns.
					float dValue10=Mathf.Floor(((float)dollarValue-dValue)/10);
					if (dValueM > 0){
						float dm=Random.Range(-2f,2f);
						Vector3 dm1=new Vector3(dm,0,0);
						Instantiate(dollar1Mfab, transform.position+dm1,Quaternion.Euler (0, 45f, 0));
						dValue+=1000000;
						timm=0.05f;
					}
					else if (dValueK100>0){
						float dk1=Random.Range(-2f,2f);
						Vector3 dk2=new Vector3(dk1,0,0);
						Instantiate (dollar100kFab,transform.position+dk2, Quaternion.Euler (0, 45f, 0));
						dValue+=100000;
						timm=0.05f;
					}
					else if (dValueK>0){
						float dk1=Random.Range(-2f,2f);
						Vector3 dk2=new Vector3(dk1,0,0);
						Instantiate (dollar10kFab,transform.position+dk2, Quaternion.Euler (0, 45f, 0));
						dValue+=10000;
						timm=0.05f;}
						else
						{
						if (dValueK1>0){
						float dk1=Random.Range(-2f,2f);
						Vector3 dk2=new Vector3(dk1,0,0);
						Instantiate (dollar1000Fab,transform.position+dk2 , Quaternion.Euler (0, 45f, 0));
						dValue+=1000;
						timm=0.05f;}else
						{
						if (dValue100>0){
							float d1=Random.Range(-2f,2f);
							Vector3 d2=new Vector3(d1,0,0);
							Instantiate (dollar100Fab,transform.position+d2, Quaternion.Euler (0, 45f, 0));
							dValue+=100;
							timm=0.05f;}else
							{
							if (dValue10>0){
								float d1=Random.Range(-2f,2f);
								Vector3 d2=new Vector3(d1,0,0);
								Instantiate(dollar10Fab,transform.position+d2, Quaternion.Euler (0, 45f, 0)); 
								dValue+=10;
								timm=0.05f;}else{
								float d1=Random.Range(-2f,2f);
								Vector3 d2=new Vector3(d1,0,0);
								Instantiate(dollar1Fab,transform.position+d2, Quaternion.Euler (0, 45f, 0));
								dValue+=1;
								// Single dollars come slower, 0.08 s apart instead of 0.05 s.
								timm=0.08f;			
							}
						}
					}
				}
				}
			
			}else
				{
					// Reached once the spawned total meets dollarValue; clears state for the next
					// trigger.
					dollarTrig1=0;
					dValue=0;
					AudioSource.PlayClipAtPoint(cashSound, transform.position);
				}
		
	}
}
}
