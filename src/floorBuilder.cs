using UnityEngine;

/// <summary>
/// Builds the floors of the eight places. floorTriggerN set to 3 adds one floor to place N, and every
/// frame a place with floors is kept earning and paying upkeep in earningManager.
/// </summary>
public class floorBuilder : MonoBehaviour {
	public static int floorTrigger1;
	public static int floorTrigger2;
	public static int floorTrigger3;
	public static int floorTrigger4;
	public static int floorTrigger5;
	public static int floorTrigger6;
	public static int floorTrigger7;
	public static int floorTrigger8;

	public static int floorCount1;
	public static int floorCount2;
	public static int floorCount3;
	public static int floorCount4;
	public static int floorCount5;
	public static int floorCount6;
	public static int floorCount7;
	public static int floorCount8;

	// Update is called once per frame
	void Update () {
		if(floorTrigger1==3){floorCount1++;floorTrigger1=0;}
		if(floorTrigger2==3){floorCount2++;floorTrigger2=0;}
		if(floorTrigger3==3){floorCount3++;floorTrigger3=0;}
		if(floorTrigger4==3){floorCount4++;floorTrigger4=0;}
		if(floorTrigger5==3){floorCount5++;floorTrigger5=0;}
		if(floorTrigger6==3){floorCount6++;floorTrigger6=0;}
		if(floorTrigger7==3){floorCount7++;floorTrigger7=0;}
		if(floorTrigger8==3){floorCount8++;floorTrigger8=0;}

		// Set every frame, since earningManager.Start clears the upkeep flags.
		if(floorCount1>0){earningManager.earnTrig1=1;earningManager.count1=floorCount1;earningManager.fl1Trig=1;}
		if(floorCount2>0){earningManager.earnTrig2=1;earningManager.count2=floorCount2;earningManager.fl2Trig=1;}
		if(floorCount3>0){earningManager.earnTrig3=1;earningManager.count3=floorCount3;earningManager.fl3Trig=1;}
		if(floorCount4>0){earningManager.earnTrig4=1;earningManager.count4=floorCount4;earningManager.fl4Trig=1;}
		if(floorCount5>0){earningManager.earnTrig5=1;earningManager.count5=floorCount5;earningManager.fl5Trig=1;}
		if(floorCount6>0){earningManager.earnTrig6=1;earningManager.count6=floorCount6;earningManager.fl6Trig=1;}
		if(floorCount7>0){earningManager.earnTrig7=1;earningManager.count7=floorCount7;earningManager.fl7Trig=1;}
		if(floorCount8>0){earningManager.earnTrig8=1;earningManager.count8=floorCount8;earningManager.fl8Trig=1;}
	}
}
