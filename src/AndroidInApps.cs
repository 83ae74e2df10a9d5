/*
 * Initialises Prime31 Google Play billing when the component starts and turns owned products into
 * PlayerPrefs values the game reads. Start stores the instance in obj, subscribes handlers to
 * GoogleIABManager events, then queries the inventory for both product ids. Purchases and
 * inventory results write the same keys, NoAdsBuy and TotalLevelsUnlocked, so a later inventory
 * result restores what an earlier purchase set.
 */
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;

public class AndroidInApps : MonoBehaviour
{
    public static AndroidInApps obj;
    // Use this for initialization
    void Start() 
    {
   
        obj = this;
        string androidKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
        Prime31.GoogleIAB.init(androidKey);

        //listen for purchases
		Prime31.GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        Prime31.GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        Prime31.GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        Prime31.GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

        // Grab product data
        string[] skus = new string[]
        {
            "com.modern.robot.fighting.noads",
            "com.modern.robot.fighting.unlocklevels"
        };
        Prime31.GoogleIAB.queryInventory( skus );
    }

	void purchaseSucceededEvent( Prime31.GooglePurchase purchase )
	{
        if (purchase.productId == "com.modern.robot.fighting.noads")
        {
            PlayerPrefs.SetInt("NoAdsBuy", 1);
        }
        if (purchase.productId == "com.modern.robot.fighting.unlocklevels")
        {
            // 20 passes the >= check in every ButtonActions level method, Level2 through Level20.
            PlayerPrefs.SetInt("TotalLevelsUnlocked", 20);   
        }
	}

    void purchaseFailedEvent( string error, int errorcode )
    {
        string[] skus = new string[]
        {
            "com.modern.robot.fighting.noads",
            "com.modern.robot.fighting.unlocklevels"
        };
        // A failed purchase re-reads the inventory, so an item already owned still gets its flags
        // through queryInventorySucceededEvent.
        Prime31.GoogleIAB.queryInventory( skus );
    }

    void queryInventoryFailedEvent( string error )
    {

    }

    void queryInventorySucceededEvent( List<Prime31.GooglePurchase> purchases, List<Prime31.GoogleSkuInfo> skus )
    {
        Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
        Prime31.Utils.logObject( purchases );
        Prime31.Utils.logObject( skus );
        // A repeated or already-set item just rewrites the same value; an empty list changes
        // nothing.
        foreach(Prime31.GooglePurchase purchase in purchases)
            {
                if (purchase.productId == "com.modern.robot.fighting.noads")
                {
                    PlayerPrefs.SetInt("NoAdsBuy", 1);
                }
                if (purchase.productId == "com.modern.robot.fighting.unlocklevels")
                {
                    PlayerPrefs.SetInt("TotalLevelsUnlocked", 20);
                }
            }
    }

}
