/*
 * Counts app launches across sessions in PlayerPrefs under "ldCount" and shows an interstitial ad
 * on every fifth launch if one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class adsManagerMy : MonoBehaviour
{
    public static int loadCount;

    void Start()
    {
        // A missing key reads as 0, so the first launch stores 1.
        loadCount = PlayerPrefs.GetInt("ldCount");
        loadCount++;
        PlayerPrefs.SetInt("ldCount", loadCount);
        Debug.Log("Load app number " + loadCount);

        if (loadCount % 5 == 0)
        {
            Debug.Log("Scene load number kratno 5");
        }


        // On launches 5, 10, 15 and so on, an ad shows only if one is ready at that moment;
        // otherwise that launch shows none.
        if (Advertisement.IsReady() && adsManagerMy.loadCount > 4 && adsManagerMy.loadCount % 5 == 0)
        {
            Advertisement.Show();
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
