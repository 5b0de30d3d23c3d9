/*
 * Keeps an energy value from 0 to 1000 that other code drains by posting an amount to energDelta.
 * The value refills in small steps and drives a slider whose colour shifts from red to green.
 * Unlimited mode, timed by unlimTimm or forced by unlimTrig, suspends draining and shows extra
 * effects.
 */
using UnityEngine.UI;
using UnityEngine;


public class energyBar : MonoBehaviour
{
    public Slider enrgSlider;
    public Image Fill;
    public GameObject ParticlNrg;
    public GameObject fillNrg;

    private Color MaxEnergyColor = Color.green;
    private Color MinEnergyColor = Color.red;

    public static int energRate;
    public static int reFillTrig;

    /// <summary>
    /// Pending cost, subtracted and cleared only outside unlimited mode; during it, the cost stays
    /// pending.
    /// </summary>
    public static int energDelta;

    public static int unlimTrig;
    public static float unlimTimm;
    private float refillTick;

    private float reFillTrigTime;

    void Start()
    {
        energRate = 1000;
        energDelta = 0;
        refillTick = 0;
        unlimTrig = PlayerPrefs.GetInt("Unlimtrig");
        reFillTrig = 0;
        reFillTrigTime = 0;
    }


    void Update()
    {
        if (energDelta > 0 && unlimTimm <= 0 && unlimTrig != 1)
        {
            energRate -= energDelta;
            energDelta = 0;
        }

        refillTick+=Time.deltaTime;
        // Steps at most once per frame, about every 0.05 s, while energy is 999 or less. Each step
        // adds 5 + energRate / 70 using integer division: at 700 that is 15, and at 999 it is 19,
        // which lifts the value to 1018.
        if(refillTick>0.05f && energRate <= 999)
        {
            refillTick = 0;
            energRate += 5+energRate/70;
        }

        enrgSlider.value = energRate/1000f;
        Fill.color = Color.Lerp(MinEnergyColor, MaxEnergyColor, enrgSlider.value);

        //Минутная энергия
        if (unlimTimm > 0 || unlimTrig == 1)
        {
            // With unlimTrig at 1, this countdown keeps running below zero until the else branch
            // resets it.
            unlimTimm -= Time.deltaTime;
            Debug.Log("unlimtimm= "+ unlimTimm);
            ParticlNrg.SetActive(true);
            fillNrg.SetActive(true);
        }
        else
        {
            unlimTimm = 0;
            ParticlNrg.SetActive(false);
            fillNrg.SetActive(false);
        }

        //отсчет фирстфилла
        if (reFillTrig == 1)
        {
            reFillTrigTime += Time.deltaTime;
            
        }

        // This clears reFillTrig about 2 seconds after it is set to 1.
        if(reFillTrigTime > 2)
        {
            reFillTrigTime = 0;
            reFillTrig = 0;
        }

    }

}
