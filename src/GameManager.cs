using UnityEngine;

/// <summary>
/// Holds the cash and gems. Other scripts put a code in cashTrigg; Update pays or takes its amount
/// once and sets it back to 0. saveGame keeps the progress in PlayerPrefs and Start reads it back.
/// </summary>
public class GameManager : MonoBehaviour {
	public double cash;
	/// <summary>
	/// cash copied every frame, for scripts without a reference to this one.
	/// </summary>
	public static double cash2;
	public int gems;
	public static float saleTimm;
	public static int cashTrigg;

	// Use this for initialization
	void Start () {
		double.TryParse(PlayerPrefs.GetString("cash"),out cash);
		gems=PlayerPrefs.GetInt("gems");
		floorBuilder.floorCount1=PlayerPrefs.GetInt("floorCount1");
		floorBuilder.floorCount2=PlayerPrefs.GetInt("floorCount2");
		floorBuilder.floorCount3=PlayerPrefs.GetInt("floorCount3");
		floorBuilder.floorCount4=PlayerPrefs.GetInt("floorCount4");
		floorBuilder.floorCount5=PlayerPrefs.GetInt("floorCount5");
		floorBuilder.floorCount6=PlayerPrefs.GetInt("floorCount6");
		floorBuilder.floorCount7=PlayerPrefs.GetInt("floorCount7");
		floorBuilder.floorCount8=PlayerPrefs.GetInt("floorCount8");
		cash2=cash;
	}
	
	// Update is called once per frame
	void Update () {
		switch(cashTrigg){
			// A place was bought: the prices that buyPlaceClick checks.
			case 2: cash-=5000; break;
			case 3: cash-=50000; break;
			case 4: cash-=350000; break;
			case 5: cash-=4500000; break;
			case 6: cash-=47000000; break;
			case 7: cash-=150000000; break;
			case 8: cash-=770000000; break;
			// A bus was tapped: its share of cash, which its floating text shows.
			case 101:
				busMove.cashBus=(int)(cash*0.01);
				cash+=busMove.cashBus;
				break;
			case 102:
				bus2Move.cashBus=(int)(cash*0.015);
				cash+=bus2Move.cashBus;
				break;
			case 103:
				bus3Move.cashBus=(int)(cash*0.02);
				cash+=bus3Move.cashBus;
				break;
			case 201: cash+=3000; break;
			// The bonus that adsMyRewProcent shows.
			case 202:
				if(cash>10000){cash+=System.Convert.ToInt32(cash/10);}
				else{cash+=1000;}
				break;
			case 2010: gems+=10; break;
			case 301: gems+=300; break;
			case 302: gems+=900; break;
			case 303: gems+=2100; break;
			case 304: gems+=10000; break;
			case 305: gems+=200; break;
			case 306: gems+=9000; break;
			case 401: energyBar.unlimTimm+=15; break;
			case 402: energyBar.unlimTimm+=60; break;
			case 403:
				energyBar.unlimTrig=1;
				PlayerPrefs.SetInt("Unlimtrig",1);
				break;
		}
		cashTrigg=0;
		cash2=cash;
		
		// When a sale runs out, the next one ends a day later.
		saleTimm-=Time.deltaTime;
		if(saleTimm<=0){saleTimm=86400;}
	}
	
	public void saveGame () {
		PlayerPrefs.SetString("cash",cash.ToString("R"));
		PlayerPrefs.SetInt("gems",gems);
		PlayerPrefs.SetInt("floorCount1",floorBuilder.floorCount1);
		PlayerPrefs.SetInt("floorCount2",floorBuilder.floorCount2);
		PlayerPrefs.SetInt("floorCount3",floorBuilder.floorCount3);
		PlayerPrefs.SetInt("floorCount4",floorBuilder.floorCount4);
		PlayerPrefs.SetInt("floorCount5",floorBuilder.floorCount5);
		PlayerPrefs.SetInt("floorCount6",floorBuilder.floorCount6);
		PlayerPrefs.SetInt("floorCount7",floorBuilder.floorCount7);
		PlayerPrefs.SetInt("floorCount8",floorBuilder.floorCount8);
	}
}
