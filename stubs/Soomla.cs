// Stand-in for the Soomla store and the app store's market behind it; billing is not rebuilt here.
// Only the members that the game calls. The market answers every purchase unpaid: only a test's own
// call sets Market.pays.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo ("Tests")]

namespace Soomla {
	/// <summary>
	/// Held in memory for the run only, while Soomla's storage keeps values on the device.
	/// </summary>
	public static class KeyValueStorage {
		static Dictionary<string, string> values = new Dictionary<string, string> ();
		public static string GetValue (string key) { string v; values.TryGetValue (key, out v); return v; }
		public static void SetValue (string key, string value) { values[key] = value; }
	}
}

namespace Soomla.Store {
	public interface IStoreAssets {
		int GetVersion ();
		VirtualCurrency[] GetCurrencies ();
		VirtualGood[] GetGoods ();
		VirtualCurrencyPack[] GetCurrencyPacks ();
		VirtualCategory[] GetCategories ();
	}

	public class PurchasableVirtualItem { public string ID; }
	public class VirtualGood : PurchasableVirtualItem { }
	public class EquippableVG : VirtualGood { }
	public class UpgradeVG : VirtualGood { }
	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }

	public class SingleUseVG : VirtualGood {
		public SingleUseVG (string name, string description, string itemId, PurchaseWithMarket purchaseType) { ID = itemId; }
	}

	public class PurchaseWithMarket {
		public PurchaseWithMarket (string productId, double price) { }
	}

	public static class StoreEvents {
		public static Action OnSoomlaStoreInitialized = delegate { }, OnBillingSupported, OnBillingNotSupported, OnRestoreTransactionsStarted, OnIabServiceStarted, OnIabServiceStopped;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { }, OnMarketPurchaseCancelled = delegate { }, OnMarketRefund, OnItemPurchaseStarted;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
		public static Action<EquippableVG> OnGoodEquipped, OnGoodUnEquipped;
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
		public static Action<bool> OnRestoreTransactionsFinished;
		public static Action<int> OnUnexpectedStoreError;
	}

	public static class SoomlaStore {
		internal static IStoreAssets assets;

		public static void Initialize (IStoreAssets storeAssets) {
			assets = storeAssets;
			StoreEvents.OnSoomlaStoreInitialized ();
		}
	}

	public static class Market { internal static bool pays; }

	public static class StoreInventory {
		/// <summary>
		/// An unknown item id does nothing here, while Soomla's BuyItem throws
		/// VirtualItemNotFoundException; the market also answers within this call rather than
		/// later.
		/// </summary>
		public static void BuyItem (string itemId) {
			foreach (VirtualGood good in SoomlaStore.assets.GetGoods ()) {
				if (good.ID != itemId) continue;
				StoreEvents.OnMarketPurchaseStarted (good);
				Console.WriteLine ("market: " + itemId + (Market.pays ? " paid" : " unpaid"));
				if (Market.pays) {
					StoreEvents.OnMarketPurchase (good, "", new Dictionary<string, string> ());
					StoreEvents.OnItemPurchased (good, "");
				} else StoreEvents.OnMarketPurchaseCancelled (good);
			}
		}
	}
}
