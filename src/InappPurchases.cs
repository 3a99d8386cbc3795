/*
 * Handles in-app purchases: Start initializes billing with publicKey, Buy starts a purchase by
 * SKU, and each verification event checks a result code and may credit cash.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class InappPurchases : MonoBehaviour
{

	public string publicKey = "//DEVELOPER_PUBLIC_KEY//";
	public Text dollars;
		List<INABPurchase> purchaseList = null;

		// Use this for initialization
		void Start ()
		{
				INABManager.initialize (publicKey);
		}

		void OnEnable ()
		{
				INABSListener.veryficationEvent += new System.Action<string,string> (verification);
		}

		void OnDisable ()
		{
				// Removing a newly built delegate still works, because delegates compare equal by
				// target and method.
				INABSListener.veryficationEvent -= new System.Action<string,string> (verification);
		}
	public void Buy (string sku)
	{
		INABManager.purchase (sku);
	}

	void verify ()
				{
		INABResult result = new INABResult ();
				if (result.code.ToString ().Contains ("OK") || result.code.ToString ().Contains ("ITEM_ALREADY_OWNED")) {
			
			// GetInt returns 0 for a missing key, so the first credit stores 200000.
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 200000);
			dollars.text=PlayerPrefs.GetInt("cash",0).ToString();
		
				}
				}
		void verification (string data, string signature)
		{
				verify ();
		
		}
}
