/*
 * Drives a bus forward at 30 units a second and respawns it at a random x between 900 and 1500
 * once its x falls below -200. Setting busTrig1 to 1 pays out once, via cashTrigg 103.
 */
using UnityEngine;

public class bus3Move : MonoBehaviour
{
    public static int busTrig1;
    public static int done;
    public static int txtTrig;
    public static int cashBus;
    public GameObject busTextFab;
    void Start()
    {
    }
    void Update()
    {
        transform.Translate(Vector3.forward * 30 * Time.deltaTime);
        if (gameObject.transform.position.x < -200 || done == 1)
        {
            float newX = Random.Range(900f, 1500f);
            transform.position = new Vector3(newX, 2.3f, 40);
            done = 0;
        }
        // Because done stays 1 until the respawn, a repeated trigger cannot pay twice.
        if (busTrig1 == 1 && done != 1)
        {
			GameManager.cashTrigg = 103;
            done = 1;
            txtTrig = 1;
            Instantiate(busTextFab, transform.position, Quaternion.identity);
            busTrig1 = 0;
        }
    }
}
