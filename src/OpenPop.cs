/*
 * Drives a pop-up panel and its store buttons. A touch that begins on this collider while Type is
 * 0 hides every object in parent and shows respective; NoAdsBtn and Close undo that swap, and
 * Close also clears AppController.PopActive. The coin methods start a Soomla market purchase and
 * hide the panel passed to them; the coins themselves are credited in
 * InAppEvents.onMarketPurchase.
 */
using UnityEngine;
using Soomla.Store;

public class OpenPop : MonoBehaviour {
	bool detected = false;

	public GameObject respective;
	public GameObject[] parent;

	public int Type;

	// Use this for initialization
	void Start () {

		

	}
	
	// Update is called once per frame
	void Update () {



		if(Input.touchCount == 1)
		{
			Vector3 worldVector = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			Vector2 worldPos = new Vector2 (worldVector.x,worldVector.y);
			
			// detected is never set to true here, so only the touch phase, the collider hit and
			// Type decide whether the panels swap.
			if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint (worldPos) && Type == 0) {

				
				for(int i=0;i<parent.Length;i++)
				{
					parent[i].SetActive(false);
				}
				respective.SetActive(true);
			}

			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {

				
				if (detected == true)
					detected = false;
			
			}
		}
	
	}

	public void NoAdsBtn(){
		// The panels are restored right after the purchase request, whether or not the purchase
		// later completes.
		StoreInventory.BuyItem(Soomla.StoreAssets.My_Coffee_Shop_No_Ads_ID);                              

		for(int i=0;i<parent.Length;i++)
		{
			parent[i].SetActive(true);
		}
		respective.SetActive(false);	
		
		
	}

	/// <summary>
	/// The respective parameter hides the field, so only the object passed in is deactivated, here
	/// and in the other coin methods.
	/// </summary>
	public void Coins2000 (GameObject respective){
		
		StoreInventory.BuyItem(Soomla.StoreAssets.My_Coffee_Shop_Coin_2000_ID);
		respective.SetActive (false);
		
	}

	public void Coins5000 (GameObject respective){
		
		StoreInventory.BuyItem(Soomla.StoreAssets.My_Coffee_Shop_Coin_5000_ID);
		respective.SetActive (false);
		
	}

	public void Coins8000 (GameObject respective){
		
		StoreInventory.BuyItem(Soomla.StoreAssets.My_Coffee_Shop_Coin_8000_ID);
		respective.SetActive (false);
		
	}

	public void Coins15000 (GameObject respective){
		
		StoreInventory.BuyItem(Soomla.StoreAssets.My_Coffee_Shop_Coin_15000_ID);
		respective.SetActive (false);
		
	}

	public void Close(){
		for(int i=0;i<parent.Length;i++)
		{
			parent[i].SetActive(true);
		}
		respective.SetActive(false);
		AppController.PopActive = false;
	}

	public void ShowPop(GameObject respective){

		respective.SetActive (true);
	}
}
