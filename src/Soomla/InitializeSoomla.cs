/*
 * Initializes the Soomla store with StoreAssets after subscribing an empty handler to its ready
 * event.
 */
using UnityEngine;
using Soomla.Store;

namespace Soomla
{
	public class InitializeSoomla : MonoBehaviour 
	{
		public void Start() {
			StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
			SoomlaStore.Initialize (new StoreAssets ());
			}

		public void OnSoomlaStoreInitialized() {
		}
	}
}
