/*
 * Drives a bus forward at 20 units a second and respawns it at a random x between -1000 and -700
 * once its x passes 200. Setting busTrig1 to 1 pays out once, through cashTrigg 102, with a
 * floating text.
 */
using UnityEngine;
public class bus2Move : MonoBehaviour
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
        transform.Translate(Vector3.forward * 20 * Time.deltaTime);
        // done is 1 only after a payout, so the bus jumps back on the next frame.
        if (gameObject.transform.position.x > 200 || done == 1)
        {
            float newX = Random.Range(-1000f, -700f);
            transform.position = new Vector3(newX, 2.3f, -21);
            done = 0;
        }
        if (busTrig1 == 1 && done != 1)
        {
            GameManager.cashTrigg = 102;
            done = 1;
            txtTrig = 1;
            Instantiate(busTextFab, transform.position, Quaternion.identity);
            busTrig1 = 0;
        }
    }
}
