// Stand-in for the in-app billing plug-in: billing is not rebuilt and every purchase stays
// unpaid. Nothing here raises the verification event.
using System;
using UnityEngine;

public class INABManager
{
	public static void initialize(string publicKey)
	{
		Debug.Log("Billing: initialized");
	}

	public static void purchase(string sku)
	{
		Debug.Log("Billing: purchase of " + sku + " requested");
		Debug.Log("Billing: " + sku + " not paid");
	}
}

public class INABSListener
{
	public static Action<string, string> veryficationEvent;
}

public class INABPurchase
{
}

public class INABResult
{
	public enum Code { OK, ITEM_ALREADY_OWNED }

	public Code code;
}
