/*
 * Nudges the object left for 0.3 seconds, then right for 0.3, at 30 units a second, repeating
 * endlessly.
 */
using UnityEngine;
public class arrowText: MonoBehaviour
{
    float tm;
    void Start()
    {
    }
    void Update()
    {
        if (tm < 0.3f)
        {
            transform.Translate(Vector3.left * 30 * Time.deltaTime);
        }
        else if (tm < 0.6f)
        {
            transform.Translate(Vector3.right * 30 * Time.deltaTime);
        }
        else
        {
            tm = 0;
        }
		tm += Time.deltaTime;
    }
}
