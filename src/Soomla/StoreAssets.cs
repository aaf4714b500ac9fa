/*
 * Defines the store catalog passed to SoomlaStore.Initialize. It holds five single-use goods, each
 * bought through the market under its own ID, and no currencies, currency packs or categories.
 * OpenPop buys items by the same ID constants, and InAppEvents matches purchases against them, so
 * an ID and its product must stay in step.
 */
using UnityEngine;
using Soomla.Store;

namespace Soomla
{
	public class StoreAssets : IStoreAssets
	{

		public const string My_Coffee_Shop_Coin_2000_ID = "my_coffee_shop_coin_2000";
		public const string My_Coffee_Shop_Coin_5000_ID = "my_coffee_shop_coin_5000";
		public const string My_Coffee_Shop_Coin_8000_ID = "my_coffee_shop_coin_8000";
		public const string My_Coffee_Shop_Coin_15000_ID = "my_coffee_shop_coin_15000";
		public const string My_Coffee_Shop_No_Ads_ID = "my_coffee_shop_no_ads";

		public int GetVersion() {
			return 0;
		}
		
		public VirtualCurrency[] GetCurrencies() {
			// Unused parts of the catalog return empty arrays rather than null.
			return new VirtualCurrency[]{};
		}
		
		/// <summary>
		/// The goods are the shared static product objects, so every call returns the same five
		/// instances in a new array.
		/// </summary>
		public VirtualGood[] GetGoods() {
			return new VirtualGood[]{
				My_Coffee_Shop_Coin_2000_Product,
				My_Coffee_Shop_Coin_5000_Product,
				My_Coffee_Shop_Coin_8000_Product,
				My_Coffee_Shop_Coin_15000_Product,
				My_Coffee_Shop_No_Ads_Product
			};
		}
		
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{};
		}
		
		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[]{};
		}

		/// <summary>
		/// Because no virtual currency is declared, a coin pack is a plain single-use good priced
		/// through the market (1.99 here); the coin amount itself lives only in InAppEvents.
		/// </summary>
		public static VirtualGood My_Coffee_Shop_Coin_2000_Product = new SingleUseVG (
			"2000 Coins",
			"Get 2000 Coins",
			My_Coffee_Shop_Coin_2000_ID,
			new PurchaseWithMarket (My_Coffee_Shop_Coin_2000_ID, 1.99)
			);

		public static VirtualGood My_Coffee_Shop_Coin_5000_Product = new SingleUseVG (
			"5000 Coins",
			"Get 5000 Coins",
			My_Coffee_Shop_Coin_5000_ID,
			new PurchaseWithMarket (My_Coffee_Shop_Coin_5000_ID, 3.99)
			);

		public static VirtualGood My_Coffee_Shop_Coin_8000_Product = new SingleUseVG (
			"8000 Coins",
			"Get 8000 Coins",
			My_Coffee_Shop_Coin_8000_ID,
			new PurchaseWithMarket (My_Coffee_Shop_Coin_8000_ID, 5.99)
			);

		public static VirtualGood My_Coffee_Shop_Coin_15000_Product = new SingleUseVG (
			"15000 Coins",
			"Get 15000 Coins",
			My_Coffee_Shop_Coin_15000_ID,
			new PurchaseWithMarket (My_Coffee_Shop_Coin_15000_ID, 9.99)
			);

		//Virtual Goods
		public static VirtualGood My_Coffee_Shop_No_Ads_Product = new SingleUseVG (
			"No Ads",
			"No More Ads!",
			My_Coffee_Shop_No_Ads_ID,
			new PurchaseWithMarket (My_Coffee_Shop_No_Ads_ID,4.99)
			);
	}
}
