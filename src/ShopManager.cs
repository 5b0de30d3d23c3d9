using UnityEngine;

/// <summary>
/// Shop values that other scripts share: firstBuy is set when a place is bought, and flyTextValue is
/// the payout that the newest "+ $" label shows.
/// </summary>
public class ShopManager : MonoBehaviour {
	public static int firstBuy;
	public static double flyTextValue;
}
