/*
 * Listens to Soomla store events and acts only on completed market purchases. Start subscribes one
 * handler per event, and every handler except onMarketPurchase is empty. A coin pack adds its
 * amount to AppController.Coins and writes the total to PlayerPrefs. The no-ads item destroys the
 * banner and interstitial ads, stores a flag in key-value storage and sets
 * AppController.PurchaseDone, which StartAnim reads to show its animation once.
 */
using System.Collections.Generic;
using UnityEngine;
using Soomla.Store;

namespace Soomla
{
	public class InAppEvents : MonoBehaviour 
	{
		// Use this for initialization
		public void Start() {
			// None of these subscriptions are removed here, so each InAppEvents instance that
			// starts adds its own handlers, and a purchase is handled once per instance.
			StoreEvents.OnMarketPurchase += onMarketPurchase;
			StoreEvents.OnMarketRefund += onMarketRefund;
			StoreEvents.OnItemPurchased += onItemPurchased;
			StoreEvents.OnGoodEquipped += onGoodEquipped;
			StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
			StoreEvents.OnGoodUpgrade += onGoodUpgrade;
			StoreEvents.OnBillingSupported += onBillingSupported;
			StoreEvents.OnBillingNotSupported += onBillingNotSupported;
			StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
			StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
			StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
			StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
			StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
			StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
			StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
			StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;
			StoreEvents.OnIabServiceStarted += onIabServiceStarted;
			StoreEvents.OnIabServiceStopped += onIabServiceStopped;
		}

		/// <summary>
		/// Store errors are received and ignored.
		/// </summary>
		public void onUnexpectedStoreError(int errorCode) {
		}

		
		/// <summary>
		/// A coin pack adds its coins; the no-ads item removes the ads.
		/// </summary>
		public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {

			// IDs are matched against the StoreAssets constants; an ID not listed here changes
			// nothing.
			switch (pvi.ID)
			{
			case StoreAssets.My_Coffee_Shop_Coin_2000_ID:
				{
					AddCoins (2000);
					break;
				}
			case StoreAssets.My_Coffee_Shop_Coin_5000_ID:
				{
					AddCoins (5000);
					break;
				}
			case StoreAssets.My_Coffee_Shop_Coin_8000_ID:
				{
					AddCoins (8000);
					break;
				}
			case StoreAssets.My_Coffee_Shop_Coin_15000_ID:
				{
					AddCoins (15000);
					break;
				}
			case StoreAssets.My_Coffee_Shop_No_Ads_ID:
				{
					// Both static ad objects must already exist, because Destroy is called on them
					// directly.
					BannerAdmob.bannerView.Destroy ();
					InterstAdmob.interstitial.Destroy ();
					KeyValueStorage.SetValue ("MyCoffeeShopAddsBought", "True");
					AppController.PurchaseDone = true;
					break;
				}
			}
			}


		// Saved as TimeScore saves them.
		void AddCoins(int coins) {
			// For example, a balance of 500 plus a 2000 pack becomes 2500 and is saved right away.
			AppController.Coins += coins;
			PlayerPrefs.SetInt ("Coins", AppController.Coins);
		}

		public void onMarketRefund(PurchasableVirtualItem pvi) {
		}

		public void onItemPurchased(PurchasableVirtualItem pvi, string payload) {
		}

		public void onGoodEquipped(EquippableVG good) {
		}

		public void onGoodUnequipped(EquippableVG good) {
		}

		public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade) {
		}

		public void onBillingSupported() {
		}

		public void onBillingNotSupported() {
		}

		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {
		}

		public void onItemPurchaseStarted(PurchasableVirtualItem pvi) {
		}

		public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
		}

		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {
		}

		public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
		}

		public void onRestoreTransactionsStarted() {
		}

		public void onRestoreTransactionsFinished(bool success) {
		}

		public void onIabServiceStarted() {
		}

		public void onIabServiceStopped() {
		}
	}
}
