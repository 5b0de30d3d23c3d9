/*
 * Flashes the attached Image by toggling it roughly every 0.1 seconds, then deactivates its own
 * GameObject after more than 3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems; 
public class blinkerRed : MonoBehaviour
{
    float tm;
    float blinkTime;
    void Start()
    {
    }
    void Update()
    {
        if (blinkTime > 0.1f)
        {
            if (gameObject.GetComponent<Image>().enabled == true)
            {
                gameObject.GetComponent<Image>().enabled = false;
            }
            else
            {
                gameObject.GetComponent<Image>().enabled = true;
            }
            blinkTime = 0;
        }
        if (tm > 3f)
        {
            gameObject.SetActive(false);
            // Resetting tm lets the object blink for a full 3 seconds again if it is reactivated.
            tm = 0;
        }
        tm += Time.deltaTime;
        blinkTime += Time.deltaTime;
    }
}
