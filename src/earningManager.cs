/*
 * Runs an idle-income loop for eight numbered producer slots. Each frame, every slot whose
 * earnTrigN is 1 adds tickValueN times countN to gm1.cash once its ctimeN reaches timerN, then
 * spawns a floating text at that slot's fixed position. A second pass charges each slot a
 * deduction that grows with the square of floorBuilder.floorCountN, gated by flNTrig, a per-slot
 * clock and noTaxtrigMassiv. The trigger, count and deduction fields are static, so they are
 * shared across instances and reachable from other classes. bankFactory and startScene call
 * gm1.saveGame before changing scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class earningManager : MonoBehaviour
{
    public GameManager gm1;

    /// <summary>
    /// Cash paid per unit of countN each time slot N's timer elapses; Start sets these from 1 for
    /// slot 1 up to 100000 for slot 8.
    /// </summary>
    public double tickValue1;
    public double tickValue2;
    public double tickValue3;
    public double tickValue4;
    public double tickValue5;
    public double tickValue6;
    public double tickValue7;
    public double tickValue8;

    /// <summary>
    /// ctimeN holds the seconds since slot N last paid; timerN is its period, which Start sets to N
    /// seconds, so slot 1 pays every second and slot 8 every eight.
    /// </summary>
    public float ctime1;
    public float timer1;
    public float ctime2;
    public float timer2;
    public float ctime3;
    public float timer3;
    public float ctime4;
    public float timer4;
    public float ctime5;
    public float timer5;
    public float ctime6;
    public float timer6;
    public float ctime7;
    public float timer7;
    public float ctime8;
    public float timer8;

    /// <summary>
    /// A slot earns only while its earnTrigN is exactly 1, and countN multiplies its payout, so a
    /// count of 0 pays 0 even when the slot is enabled.
    /// </summary>
    public static int earnTrig1;
    public static int count1;
    public static int earnTrig2;
    public static int count2;
    public static int earnTrig3;
    public static int count3;
    public static int earnTrig4;
    public static int count4;
    public static int earnTrig5;
    public static int count5;
    public static int earnTrig6;
    public static int count6;
    public static int earnTrig7;
    public static int count7;
    public static int earnTrig8;
    public static int count8;

    /// <summary>
    /// earnPerSec is rebuilt from zero on every Update; earnPerSecStab receives the total only
    /// after all eight slots are summed, and bankFactory stores it.
    /// </summary>
    public static double earnPerSec;
    public static double earnPerSecStab;
    private int earnPerSecIn;

    /// <summary>
    /// flyTextFab is spawned for each payout and flyMinusTextFab for each deduction, both at the
    /// slot's fixed world position.
    /// </summary>
    public GameObject flyTextFab;
    public GameObject flyMinusTextFab;

    public float ctimeMinus;
    /// <summary>
    /// Deduction clocks, one per slot and separate from the payout clocks; Update advances them
    /// every frame and resets one only when its deduction is taken.
    /// </summary>
    public float cMtim1;
    public float cMtim2;
    public float cMtim3;
    public float cMtim4;
    public float cMtim5;
    public float cMtim6;
    public float cMtim7;
    public float cMtim8;

    /// <summary>
    /// Copies of floorBuilder.floorCountN, refreshed at the start of the deduction pass on every
    /// Update.
    /// </summary>
    public static int fl1;
    public static int fl2;
    public static int fl3;
    public static int fl4;
    public static int fl5;
    public static int fl6;
    public static int fl7;
    public static int fl8;

    /// <summary>
    /// Deduction amount for slot N, recomputed every frame from its floor count.
    /// </summary>
    public static double val1;
    public static double val2;
    public static double val3;
    public static double val4;
    public static double val5;
    public static double val6;
    public static double val7;
    public static double val8;

    /// <summary>
    /// A slot is charged only while its flNTrig is 1; Start resets all eight to 0.
    /// </summary>
    public static int fl1Trig;
    public static int fl2Trig;
    public static int fl3Trig;
    public static int fl4Trig;
    public static int fl5Trig;
    public static int fl6Trig;
    public static int fl7Trig;
    public static int fl8Trig;

    /// <summary>
    /// Indexed by slot number 1 to 8, so it is sized 9 and index 0 is not read here; an entry of 1
    /// exempts that slot from its deduction.
    /// </summary>
    public static int[] noTaxtrigMassiv;

    /// <summary>
    /// Shown by bankFactory instead of loading the scene when cash is above 2000000000.
    /// </summary>
    public GameObject bigBankMenu;


    // Use this for initialization
    void Start()
    {
        // Start allocates a new array, so any entries written to this static field before Start
        // runs are replaced with zeros.
        noTaxtrigMassiv = new int[9];
        fl1Trig = 0;
        fl2Trig = 0;
        fl3Trig = 0;
        fl4Trig = 0;
        fl5Trig = 0;
        fl6Trig = 0;
        fl7Trig = 0;
        fl8Trig = 0;

        // Example: slot 2 with count2 = 3 pays 5 * 3 = 15 every 2 seconds.
        tickValue1 = 1;//1               
        timer1 = 1;//1  
        tickValue2 = 5;//5 
        timer2 = 2;//2  
        tickValue3 = 30;//30   
        timer3 = 3;//3  
        tickValue4 = 130;
        timer4 = 4;//4 
        tickValue5 = 500;
        timer5 = 5;//5  
        tickValue6 = 3000;
        timer6 = 6;//6  
        tickValue7 = 14000;
        timer7 = 7;//7 
        tickValue8 = 100000;
        timer8 = 8;//8

        Debug.Log(this.name);
        if (PlayerPrefs.GetInt("Banana Standu") == 1)
        {

        }

    }


    // Update is called once per frame
    void Update()
    {
        earnPerSec = 0;

        
        

        if (earnTrig1 == 1)
        {
            ctime1 += Time.deltaTime;
            if (ctime1 >= timer1)
            {
                ctime1 = 0;
                gm1.cash += tickValue1*count1;
                // A single static value: if several slots pay in the same frame, it ends holding
                // the payout of the last one processed.
                ShopManager.flyTextValue = tickValue1 * count1;
                Instantiate(flyTextFab,new Vector3(-20, 10, 7), Quaternion.identity);
            }
            // The rate is added on every frame the slot is enabled, not only on payout frames.
            // Slot 2 with count 3 contributes 15 / 2 = 7.5; since tickValue is double, the
            // division is not truncated.
            earnPerSec += tickValue1 * count1 / timer1;
        }

        if (earnTrig2 == 1)
        {
            ctime2 += Time.deltaTime;
            if (ctime2 >= timer2)
            {
                ctime2 = 0;
                gm1.cash += tickValue2*count2;
                ShopManager.flyTextValue = tickValue2 * count2;
                Instantiate(flyTextFab, new Vector3(6, 10, -4), Quaternion.identity);
            }
            earnPerSec += tickValue2 * count2 / timer2;
        }

        if (earnTrig3 == 1)
        {
            ctime3 += Time.deltaTime;
            if (ctime3 >= timer3)
            {
                ctime3 = 0;
                gm1.cash += tickValue3*count3;
                ShopManager.flyTextValue = tickValue3 * count3;
                Instantiate(flyTextFab, new Vector3(46, 10, 0), Quaternion.identity);
            }
            earnPerSec += tickValue3 * count3 / timer3;
        }

        if (earnTrig4 == 1)
        {
            ctime4 += Time.deltaTime;
            if (ctime4 >= timer4)
            {
                ctime4 = 0;
                gm1.cash += tickValue4*count4;
                ShopManager.flyTextValue = tickValue4 * count4;
                Instantiate(flyTextFab, new Vector3(63, 10, -40), Quaternion.identity);
            }
            earnPerSec += tickValue4 * count4 / timer4;
        }

        if (earnTrig5 == 1)
        {
            ctime5 += Time.deltaTime;
            if (ctime5 >= timer5)
            {
                ctime5 = 0;
                gm1.cash += tickValue5*count5;
                ShopManager.flyTextValue = tickValue5 * count5;
                Instantiate(flyTextFab, new Vector3(113, 10, 0), Quaternion.identity);
            }
            earnPerSec += tickValue5 * count5 / timer5;
        }

        if (earnTrig6 == 1)
        {
            ctime6 += Time.deltaTime;
            if (ctime6 >= timer6)
            {
                ctime6 = 0;
                gm1.cash += tickValue6*count6;
                ShopManager.flyTextValue = tickValue6 * count6;
                Instantiate(flyTextFab, new Vector3(120, 10, -54), Quaternion.identity);
            }
            earnPerSec += tickValue6 * count6 / timer6;
        }

        if (earnTrig7 == 1)
        {
            ctime7 += Time.deltaTime;
            if (ctime7 >= timer7)
            {
                ctime7 = 0;
                gm1.cash += tickValue7*count7;
                ShopManager.flyTextValue = tickValue7 * count7;
                Instantiate(flyTextFab, new Vector3(160, 10, -48), Quaternion.identity);
            }
            earnPerSec += tickValue7 * count7 / timer7;
        }

        if (earnTrig8 == 1)
        {
            ctime8 += Time.deltaTime;
            if (ctime8 >= timer8)
            {
                ctime8 = 0;
                gm1.cash += tickValue8*count8;
                ShopManager.flyTextValue = tickValue8 * count8;
                Instantiate(flyTextFab, new Vector3(175, 10, -105), Quaternion.identity);
            }
            earnPerSec += tickValue8 * count8 / timer8;
        }

        earnPerSecStab = earnPerSec;





        //для минусов

        cMtim1 += Time.deltaTime;
        cMtim2 += Time.deltaTime;
        cMtim3 += Time.deltaTime;
        cMtim4 += Time.deltaTime;
        cMtim5 += Time.deltaTime;
        cMtim6 += Time.deltaTime;
        cMtim7 += Time.deltaTime;
        cMtim8 += Time.deltaTime;


        fl1 = floorBuilder.floorCount1;
        fl2 = floorBuilder.floorCount2;
        fl3 = floorBuilder.floorCount3;
        fl4 = floorBuilder.floorCount4;
        fl5 = floorBuilder.floorCount5;
        fl6 = floorBuilder.floorCount6;
        fl7 = floorBuilder.floorCount7;
        fl8 = floorBuilder.floorCount8;

        // Each deduction is tickValue times the floor count squared, plus a fixed per-slot
        // constant: slot 1 with 3 floors gives 1 * 9 + 3 = 12, and slot 2 with 2 floors gives 5 *
        // 4 + 20 = 40.
        val1 = tickValue1 * fl1 * fl1 + 3;
        val2 = tickValue2 * fl2 * fl2 + 20;
        val3 = tickValue3 * fl3 * fl3 + 140;
        val4 = tickValue4 * fl4 * fl4 + 550;
        val5 = tickValue5 * fl5 * fl5 + 2800;
        val6 = tickValue6 * fl6 * fl6 + 20000;
        val7 = tickValue7 * fl7 * fl7 + 80000;
        val8 = tickValue8 * fl8 * fl8 + 500000;





        // A deduction needs more than one floor, the slot's flag set, its clock strictly past
        // timerN and no exemption; payouts, by contrast, use >= on their clock.
        if (fl1 > 1 && fl1Trig == 1 && cMtim1 > timer1 && noTaxtrigMassiv[1] != 1)
        { 
            gm1.cash -= val1;
            cMtim1 = 0;
            // Like flyTextValue, this static value ends holding the last deduction spawned in a
            // frame.
            flyDollMinusTxt.minTxtVal = val1;
            Instantiate(flyMinusTextFab, new Vector3(-20, 10, 7), Quaternion.identity);
        }
        
        if (fl2 > 1 && fl2Trig == 1 && cMtim2 > timer2 && noTaxtrigMassiv[2] != 1)
        {
            gm1.cash -= val2;
            cMtim2 = 0;
            flyDollMinusTxt.minTxtVal = val2;
            Instantiate(flyMinusTextFab, new Vector3(6, 10, -4), Quaternion.identity);
        }
        
        if (fl3 > 1 && fl3Trig == 1 && cMtim3 > timer3 && noTaxtrigMassiv[3] != 1)
        {
            gm1.cash -= val3;
            cMtim3 = 0;
            flyDollMinusTxt.minTxtVal = val3;
            Instantiate(flyMinusTextFab, new Vector3(46, 10, 0), Quaternion.identity);
        }
        
        if (fl4 > 1 && fl4Trig == 1 && cMtim4 > timer4 && noTaxtrigMassiv[4] != 1)
        {
            gm1.cash -= val4;
            cMtim4 = 0;
            flyDollMinusTxt.minTxtVal = val4;
            Instantiate(flyMinusTextFab, new Vector3(63, 10, -40), Quaternion.identity);
        }
        
        if (fl5 > 1 && fl5Trig == 1 && cMtim5 > timer5 && noTaxtrigMassiv[5] != 1)
        {
            gm1.cash -= val5;
            cMtim5 = 0;
            flyDollMinusTxt.minTxtVal = val5;
            Instantiate(flyMinusTextFab, new Vector3(113, 10, 0), Quaternion.identity);
        }
        
        if (fl6 > 1 && fl6Trig == 1 && cMtim6 > timer6 && noTaxtrigMassiv[6] != 1)
        {
            gm1.cash -= val6;
            cMtim6 = 0;
            flyDollMinusTxt.minTxtVal = val6;
            Instantiate(flyMinusTextFab, new Vector3(120, 10, -54), Quaternion.identity);
        }
        
        if (fl7 > 1 && fl7Trig == 1 && cMtim7 > timer7 && noTaxtrigMassiv[7] != 1)
        {
            gm1.cash -= val7;
            cMtim7 = 0;
            flyDollMinusTxt.minTxtVal = val7;
            Instantiate(flyMinusTextFab, new Vector3(160, 10, -48), Quaternion.identity);
        }
        
        if (fl8 > 1 && fl8Trig == 1 && cMtim8 > timer8 && noTaxtrigMassiv[8] != 1)
        {
            gm1.cash -= val8;
            cMtim8 = 0;
            flyDollMinusTxt.minTxtVal = val8;
            Instantiate(flyMinusTextFab, new Vector3(175, 10, -105), Quaternion.identity);
        }


    }


    public void managerEarn()
    {
    }

    /// <summary>
    /// Saves before either branch, so the game is also saved when the big-bank menu opens instead.
    /// Convert.ToInt32 rounds earnPerSecStab to the nearest integer, with halves going to the even
    /// neighbour, and throws OverflowException if the rate exceeds the int range.
    /// </summary>
    public void bankFactory() {
        gm1.saveGame();
        earnPerSecIn = System.Convert.ToInt32(earnPerSecStab);
        PlayerPrefs.SetInt("EarnSec", earnPerSecIn);        
        if (gm1.cash <= 2000000000)

            Application.LoadLevel("bankFactory");

        else
        {
            bigBankMenu.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Saves first so progress persists across the scene load.
    /// </summary>
    public void startScene() {
        gm1.saveGame();
        Application.LoadLevel("Start");
    }
}
