/*
 * Offers a rewarded video for a cash bonus, then locks the offer for a 180-second cooldown.
 * ShowRewardedAd starts the video only while timerTrig is not 1. The ads library calls
 * HandleShowResult when the video ends: a finished view sets GameManager.cashTrigg to 202 and
 * starts the cooldown, while a skip or failure just opens its panel. Update counts the cooldown
 * down, restarts it at zero and refreshes the displayed bonus.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements; //для добавления возможности показа видео
public class adsMyRewProcent : MonoBehaviour
{
    public GameObject adsMenuProcDone;
    public GameObject adsMenuProcSkip;
    public GameObject adsMenuFail;
    public Text timerTxt;
    public Text valueTxt;
    /// <summary>
    /// Static, so every instance shares one countdown; Start resets it to 180.
    /// </summary>
    public static float timerLeft;
    public static int timerTrig;
    private int valBonus;
    void Start()
    {
        timerTrig = 0;
        timerLeft = 180f;
    }
    void Update()
    {
        if(timerTrig == 1)
        {
            // Minutes and zero-padded seconds, so 125.7 seconds shows 2:05.
            timerTxt.text = string.Format("{0}:{1:00}", (int)timerLeft / 60, (int)timerLeft % 60);
            timerLeft -= Time.deltaTime;
        }
        else
        {
            timerTxt.text = "ready!";
        }
        if(timerLeft <= 0)
        {
            timerLeft = 180f;
            timerTrig = 0;
        }
        // The shown bonus is a tenth of cash2 above 10000 (250000 gives 25000) and a flat 1000
        // otherwise; it is only displayed here.
        if (GameManager.cash2 > 10000)
        {
            valBonus = Convert.ToInt32(GameManager.cash2/10);
        }
        else
        {
            valBonus = 1000;
        }
        valueTxt.text = " + " + valBonus.ToString("N0") + " ";
    }
    public void ShowRewardedAd()     // вызывается кнопкой посмотреть видео и получить бонусы за это
    {
        // Nothing happens during the cooldown or when the video is not ready.
        if (timerTrig != 1)
        {
            if (Advertisement.IsReady("rewardedVideo")) //проверка готовности видео
            {
                var showOptions = new ShowOptions { resultCallback = HandleShowResult }; // при завершении вызов метода HandleShowResult
                Advertisement.Show("rewardedVideo", showOptions); // показ видео
            }
        }
    }
    private void HandleShowResult(ShowResult result) // метод описывающий варианты завершения видео
    {
        switch (result)
        {
            case ShowResult.Finished: // при полном завершении видео
                Debug.Log("The ad was successfully shown.");
                GameManager.cashTrigg = 202;
                adsMenuProcDone.gameObject.SetActive(true);
                timerTrig = 1;
                break;
            case ShowResult.Skipped: // при пропуске видео
                Debug.Log("The ad was skipped before reaching the end."); 
			    adsMenuProcSkip.gameObject.SetActive(true);
                break;
            case ShowResult.Failed: // при ошибке
                Debug.LogError("The ad failed to be shown.");
                adsMenuFail.gameObject.SetActive(true);
                break;
        }
    }
}
