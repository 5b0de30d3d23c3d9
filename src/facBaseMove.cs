using UnityEngine;

public class facBaseMove : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves right at 2 units per second, independent of frame rate.
        transform.Translate(Vector3.right * 2f * Time.deltaTime);

        // Loops the object by jumping back to x = -12 once it reaches -2.
        if (gameObject.transform.position.x >= -2)
        {
            transform.position = new Vector3(-12, -0.5f, 0);
        }
    }
}
