using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// In-process, because only a test's own call may raise the billing plug-in's verification event.
public class PurchaseTests
{
	[Fact]
	public void BuyStaysUnpaidAndAVerifiedPurchaseAddsCash()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Program.Load(0);
		int before = PlayerPrefs.GetInt("cash");
		Assert.True(Program.Command("call InappPurchases Buy cash_pack".Split(' ')));
		Assert.Equal(before, PlayerPrefs.GetInt("cash"));
		INABSListener.veryficationEvent("data", "signature");
		Assert.Equal(before + 200000, PlayerPrefs.GetInt("cash"));
		Assert.Equal((before + 200000).ToString(), GameObject.Find("Cash").components.OfType<Text>().Single().text);
	}
}
