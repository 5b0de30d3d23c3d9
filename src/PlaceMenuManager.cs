using UnityEngine;
using UnityEngine.UI;
public class PlaceMenuManager : MonoBehaviour {
	/// <summary>
	/// Cost label exposed for the Inspector; this class never writes to it.
	/// </summary>
	public Text PlaceCost;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
