/*
 * Bridges Unity code to native iOS in-app purchase functions: the static methods forward a product
 * id or a restore request to the native plugin, and the private handlers receive results and relay
 * them to static events. A failed purchase goes out through the same completion event as a
 * success.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class IOS_StoreKitManagerScript : MonoBehaviour {

	[DllImport ("__Internal")]
	private static extern void _purchaseItem(string inApp_id);
	
	[DllImport ("__Internal")]
	private static extern void _restoreNonConsumableItems();
	
	
    public delegate void PurchaseCompleteEvent(string itemKey);
    public static event PurchaseCompleteEvent itemPurchaseCompleteEvent;
    
    public delegate void SuccessfullRestoreEvent(string itemKey);
    public static event SuccessfullRestoreEvent itemRestoreSuccessfullEvent;
    
    
    void Awake() {
    }

    void Start() {
    }
    
    public static void PurchaseItem(string itemID) {
    		_purchaseItem(itemID);
    }
    
    public static void RestoreProducts(){
    		_restoreNonConsumableItems();
    }


	private void InAppSuccessfull(string name) {     
		if(itemPurchaseCompleteEvent != null) {
	      	itemPurchaseCompleteEvent(name);
	    }
	}
	
	private void InAppFailed(string name) {     
		Debug.Log(name + " InAppFailed KEY " + name);
		if(itemPurchaseCompleteEvent != null) {
	      	// Subscribers must treat an empty key as failure, because no separate failure event
	      	// exists.
	      	itemPurchaseCompleteEvent(string.Empty);
	    }
	}

	
	private void RestoreSuccessfull(string name) {     
		Debug.Log(name + " Restore Success KEY " + name);
		if(itemRestoreSuccessfullEvent != null) {
	      	itemRestoreSuccessfullEvent(name);
	    }
	}
	
	/// <summary>
	/// No event fires here, so listeners never learn that a restore failed.
	/// </summary>
	private void RestoreFailed(string name) {     
		Debug.Log(name + " RestoreFailed");
	}

}
