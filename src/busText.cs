/*
 * Floating payout label that destroys itself after 2 seconds and rises 20 units a second. Each
 * frame it consumes any raised txtTrig flag from the bus classes and shows that bus's cashBus with
 * its percentage.
 */
using UnityEngine;
public class busText : MonoBehaviour {
    string st; 
    void Start () {
        st = string.Empty;
        GetComponent<TextMesh>().text = "+ " + st + "$";
        Destroy(gameObject, 2);
    }
    void Update () {
	// Clearing each flag here means only the first live label reads a given payout.
	if(busMove.txtTrig == 1)
        {
            st = busMove.cashBus.ToString("F");
            GetComponent<TextMesh>().text = "+ " + st + "$ (1% CASH)";
            busMove.txtTrig = 0;
        }
        if (bus2Move.txtTrig == 1)
        {
            st = bus2Move.cashBus.ToString("F");
            GetComponent<TextMesh>().text = "+ " + st + "$ (1.5% CASH)";
            bus2Move.txtTrig = 0;
        }
        if (bus3Move.txtTrig == 1)
        {
            st = bus3Move.cashBus.ToString("F");
            GetComponent<TextMesh>().text = "+ " + st + "$ (2% CASH)";
            bus3Move.txtTrig = 0;
        }
        transform.Translate(Vector3.up * 20 * Time.deltaTime);
        // Facing away from the camera keeps the TextMesh readable from the player's view.
        transform.rotation = Quaternion.LookRotation(transform.position - Camera.main.transform.position);
    }
}
