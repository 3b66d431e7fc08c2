/*
 * Connects to Google Play billing through Prime31 and turns owned products into PlayerPrefs flags:
 * NoAdsBuy, TotalLevelsUnlocked and TotalCharectersUnlocked. Start subscribes to the purchase and
 * inventory events and then queries the four SKUs, so items already owned are applied again on
 * each launch. A new purchase goes through purchaseSucceededEvent, which uses the same
 * product-to-flag mapping.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;


public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Set in Start to the instance that started most recently.
	/// </summary>
	public static AndroidInApps obj;
	// Use this for initialization
	void Start () {
		obj = this;
		var key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		Prime31.GoogleIAB.init( key );
		
		// listen for purchases
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		// The handlers are attached before queryInventory runs so that its result event has a
		// listener.
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		
		// listen for query completions
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

		// These IDs must match the ones AllBtnActions passes to purchaseProduct and the ones
		// compared in both handlers below.
		var skus = new string[] { "com.bull.simulator.noads","com.bull.simulator.unlocklevels", "com.bull.simulator.unlockbuffalo","com.bull.simulator.unlockall" };
		Prime31.GoogleIAB.queryInventory( skus );
	}

	/// <summary>
	/// Each branch writes fixed maximum values (15 levels, 5 characters, ads off), so a repeated
	/// event writes the same values again. The unlock-all product sets both the level and character
	/// keys.
	/// </summary>
	void purchaseSucceededEvent (GooglePurchase purchase)
	{
		if (purchase.productId == "com.bull.simulator.noads") 
		{
			PlayerPrefs.SetInt ("NoAdsBuy" , 1);
		}
		if (purchase.productId == "com.bull.simulator.unlocklevels") 
		{
			PlayerPrefs.SetInt ("TotalLevelsUnlocked" , 15);
		}
		if (purchase.productId == "com.bull.simulator.unlockbuffalo") 
		{
			PlayerPrefs.SetInt ("TotalCharectersUnlocked" , 5);
		}
		if (purchase.productId == "com.bull.simulator.unlockall") 
		{
			PlayerPrefs.SetInt ("TotalLevelsUnlocked" , 15);
			PlayerPrefs.SetInt ("TotalCharectersUnlocked" , 5);
		}
	}
	
	/// <summary>
	/// After a failed purchase, the inventory is queried again, so anything actually owned is still
	/// applied through queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent( string error, int errorCode )
	{

		var skus = new string[] { "com.bull.simulator.noads","com.bull.simulator.unlocklevels", "com.bull.simulator.unlockbuffalo","com.bull.simulator.unlockall" };
		Prime31.GoogleIAB.queryInventory( skus );
	}
	
	// when the inventory query fails we get this event fired
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	/// <summary>
	/// Applies the purchaseSucceededEvent mapping to every owned purchase. An empty list leaves
	/// PlayerPrefs as it was, so flags are never cleared here.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		foreach (GooglePurchase item in purchases)
		{
			if (item.productId == "com.bull.simulator.noads") 
			{
				PlayerPrefs.SetInt ("NoAdsBuy" , 1);
			}
			if (item.productId == "com.bull.simulator.unlocklevels") 
			{
				PlayerPrefs.SetInt ("TotalLevelsUnlocked" , 15);
			}
			if (item.productId == "com.bull.simulator.unlockbuffalo") 
			{
				PlayerPrefs.SetInt ("TotalCharectersUnlocked" , 5);
			}
			if (item.productId == "com.bull.simulator.unlockall") 
			{
				PlayerPrefs.SetInt ("TotalLevelsUnlocked" , 15);
				PlayerPrefs.SetInt ("TotalCharectersUnlocked" , 5);
			}

		}
		
	}
}
