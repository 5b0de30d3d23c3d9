using UnityEngine;

public class busMove : MonoBehaviour
{
    /// <summary>
    /// Never set to 1 in this class; when it is, the next Update runs the payout branch once and
    /// clears it.
    /// </summary>
    public static int busTrig1;
    public static int done;
    public static int txtTrig;
    public static int cashBus;

    public GameObject busTextFab;
    // Start is called before the first frame update
    void Start()
    {
        cashBus = 5;
        txtTrig = 0;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * 10 * Time.deltaTime);

        // Beyond z 250, or on the frame after a payout sets done, the bus respawns at a random z
        // between -500 and -300.
        if(gameObject.transform.position.z>250 || done ==1)
        {
            float newZ = Random.Range(-500f, -300f);
            transform.position = new Vector3(28, 1.4f, newZ);
            done=0;
        }


        if(busTrig1==1 && done != 1)
        {
            GameManager.cashTrigg = 101;
            done = 1;
            txtTrig = 1;
            // The text prefab appears where the bus is before it respawns.
            Instantiate(busTextFab, transform.position, Quaternion.identity);
            busTrig1=0;
        }
    }
}
