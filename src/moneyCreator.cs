/*
 * Turns the static dollarValue into a rain of bill prefabs once dollarTrig1 is set to 1. It spawns
 * one bill every 0.05 s, or 0.08 s for single dollars, at a random x offset, until spawnedValue
 * reaches the total. Then it clears the trigger, resets the counter and plays cashSound.
 */
using UnityEngine;

public class moneyCreator : MonoBehaviour {

	// Use this for initialization
	public  AudioClip cashSound;
	
	public static int dollarTrig1;
	public static double dollarValue;
	/// <summary>
	/// Integer count of the value already spawned for the current payout, compared against the
	/// double dollarValue.
	/// </summary>
	private int spawnedValue;
	public GameObject dollar1Fab;
	public GameObject dollar10Fab;
	public GameObject dollar100Fab;
	public GameObject dollar1000Fab;
	public GameObject dollar10kFab;
	public GameObject dollar100kFab;
	public GameObject dollar1Mfab;
	float spawnDelay;
	void Start () {
		spawnedValue=0;
		
		spawnDelay=0f;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(dollarTrig1==1){
			
			if(spawnedValue<dollarValue){
			// The delay starts at zero and counts down only while value remains, so the first bill
			// appears on the first frame.
			spawnDelay-=Time.deltaTime;
				if(spawnDelay<=0f){
					// Only the largest fitting denomination spawns each tick.
					float millions=Mathf.Floor(((float)dollarValue-spawnedValue)/1000000);
					float hundredThousands=Mathf.Floor(((float)dollarValue-spawnedValue)/100000);
					float tenThousands=Mathf.Floor(((float)dollarValue-spawnedValue)/10000);
					float thousands=Mathf.Floor(((float)dollarValue-spawnedValue)/1000);
					float hundreds=Mathf.Floor(((float)dollarValue-spawnedValue)/100);
					float tens=Mathf.Floor(((float)dollarValue-spawnedValue)/10);
					// Example for 1250: one 1000, then 100 twice, then 10 five times, eight bills
					// in all. A fraction such as 10.5 ends with an extra 1, reaching 11.
					if (millions > 0){
						float shiftX=Random.Range(-2f,2f);
						Vector3 shift=new Vector3(shiftX,0,0);
						Instantiate(dollar1Mfab, transform.position+shift,Quaternion.Euler (0, 45f, 0));
						spawnedValue+=1000000;
						spawnDelay=0.05f;
					}
					else if (hundredThousands>0){
						float shiftX=Random.Range(-2f,2f);
						Vector3 shift=new Vector3(shiftX,0,0);
						Instantiate (dollar100kFab,transform.position+shift, Quaternion.Euler (0, 45f, 0));
						spawnedValue+=100000;
						spawnDelay=0.05f;
					}
					else if (tenThousands>0){
						float shiftX=Random.Range(-2f,2f);
						Vector3 shift=new Vector3(shiftX,0,0);
						Instantiate (dollar10kFab,transform.position+shift, Quaternion.Euler (0, 45f, 0));
						spawnedValue+=10000;
						spawnDelay=0.05f;}
						else
						{
						if (thousands>0){
						float shiftX=Random.Range(-2f,2f);
						Vector3 shift=new Vector3(shiftX,0,0);
						Instantiate (dollar1000Fab,transform.position+shift , Quaternion.Euler (0, 45f, 0));
						spawnedValue+=1000;
						spawnDelay=0.05f;}else
						{
						if (hundreds>0){
							float shiftX=Random.Range(-2f,2f);
							Vector3 shift=new Vector3(shiftX,0,0);
							Instantiate (dollar100Fab,transform.position+shift, Quaternion.Euler (0, 45f, 0));
							spawnedValue+=100;
							spawnDelay=0.05f;}else
							{
							if (tens>0){
								float shiftX=Random.Range(-2f,2f);
								Vector3 shift=new Vector3(shiftX,0,0);
								Instantiate(dollar10Fab,transform.position+shift, Quaternion.Euler (0, 45f, 0)); 
								spawnedValue+=10;
								spawnDelay=0.05f;}else{
								float shiftX=Random.Range(-2f,2f);
								Vector3 shift=new Vector3(shiftX,0,0);
								Instantiate(dollar1Fab,transform.position+shift, Quaternion.Euler (0, 45f, 0));
								spawnedValue+=1;
								spawnDelay=0.08f;			
							}
						}
					}
				}
				}
			
			}else
				{
					// Reached once spawnedValue is at least dollarValue, including when
					// dollarValue is zero or negative, so the sound plays even if nothing spawned.
					dollarTrig1=0;
					spawnedValue=0;
					AudioSource.PlayClipAtPoint(cashSound, transform.position);
				}
		
	}
}
}
