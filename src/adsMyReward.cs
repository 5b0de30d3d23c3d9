/*
 * Shows rewarded video ads and reacts to how each one ends. A finished cash ad sets
 * GameManager.cashTrigg to 201, opens the done panel and starts a 300-second cooldown, during
 * which Update counts down in the timer text and ShowRewardedAd does nothing. A finished gem ad
 * sets cashTrigg to 2010 with no cooldown. Skipped or failed ads of either kind only open the
 * matching panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class adsMyReward : MonoBehaviour
{
    public GameObject adsMenu3000Done;
    public GameObject adsMenu3000Skip;
    public GameObject adsMenuFail;

    public Text timerTxt;

    /// <summary>
    /// Static, so the countdown state is shared by every instance; timerTrig 1 means the cooldown
    /// is running and 0 means ready.
    /// </summary>
    public static float timerLeft;
    public static int timerTrig;


    // Use this for initialization
    void Start()
    {

        timerTrig = 0;
        timerLeft = 300;
    }

    // Update is called once per frame
    void Update()
    {
        if (timerTrig == 1)
        {

            // The text is written before the decrement; for example, timerLeft 125.7 displays
            // "2:05".
            timerTxt.text = string.Format("{0}:{1:00}", (int)timerLeft / 60, (int)timerLeft % 60);
            timerLeft -= Time.deltaTime;
        }
        else {
            timerTxt.text = "ready!";
        }
        // Once the countdown passes zero, this resets it to 300 and clears the trigger. While
        // idle, timerLeft stays at 300, so this check does nothing.
        if (timerLeft <= 0)
        {
            timerLeft = 300;
            timerTrig = 0;
        }



    }

    // Implement a function for showing a rewarded video ad:
    public void ShowRewardedAd()
    {

        // No panel opens when the cooldown is active or no ad is ready.
        if (timerTrig != 1) {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                GameManager.cashTrigg = 201;
                adsMenu3000Done.gameObject.SetActive(true);
                timerTrig = 1;
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                adsMenu3000Skip.gameObject.SetActive(true);
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                adsMenuFail.gameObject.SetActive(true);
                break;
        }
    }

    //GEMS

    // Implement a function for showing a rewarded video ad:
    public void ShowRewardedAdGems()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultGems };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResultGems(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad GEMS was successfully shown.");
                // Unlike the cash reward, this opens no panel and starts no cooldown.
                GameManager.cashTrigg = 2010;
                break;
            case ShowResult.Skipped:
                Debug.Log("The gem ad was skipped before reaching the end.");
                adsMenu3000Skip.gameObject.SetActive(true);
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                adsMenuFail.gameObject.SetActive(true);
                break;
        }
    }
}
