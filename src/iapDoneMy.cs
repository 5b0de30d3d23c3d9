/*
 * Purchase handlers signal GameManager through the static cashTrigg code: 301–306 for gem packs
 * and sales, and 401–403 for power-ups. Only the gem and sale handlers also set
 * buyPlaceClick.buytrigg to 202.
 */
using UnityEngine;

public class iapDoneMy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	
	public void giveGems300 () {
		GameManager.cashTrigg=301;
		buyPlaceClick.buytrigg=202;
	}
	
	public void giveGems900 () {
		GameManager.cashTrigg=302;
		buyPlaceClick.buytrigg=202;	
	}
	
	public void giveGems2100 () {
		GameManager.cashTrigg=303;
		buyPlaceClick.buytrigg=202;
	}
	
	public void giveGems10000 () {
		GameManager.cashTrigg=304;
		buyPlaceClick.buytrigg=202;
	}
	///////sale
	public void saleGems200 () {
		GameManager.cashTrigg=305;
		buyPlaceClick.buytrigg=202;
	}
		public void saleGems9000 () {
		GameManager.cashTrigg=306;
		buyPlaceClick.buytrigg=202;
	}
	
	/// <summary>
	/// Power-up handlers leave buyPlaceClick.buytrigg unchanged.
	/// </summary>
	public void powGems15sec () {
		GameManager.cashTrigg=401;
	}
	public void powGems60sec () {
		GameManager.cashTrigg=402;
	}
	public void powGemsUnlim () {
		GameManager.cashTrigg=403;
	}
	
}
