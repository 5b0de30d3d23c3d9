/*
 * Spins about the local x axis at a random 50-400 degrees a second, self-destructing after 2
 * seconds.
 */
using UnityEngine;
public class dollarRotator : MonoBehaviour {
   private float rotspeed; 
    void Start () {
        rotspeed = Random.Range(50f, 400f);
        Destroy(gameObject, 2);
    }
	void Update () {
        transform.Rotate(Vector3.right * rotspeed * Time.deltaTime);
    }
}
