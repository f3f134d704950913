// Stand-in for com.fenvirio.sdk.FenvirioSDKUnityPlugin$Pay (see FenvirioSDKUnityPlugin.cs): market billing.
// Billing answers unpaid: pay and subscribe call onPayFailed, and no purchase is left unfinished. Only a test may
// make it pay, by setting TestPaySucceeds; a paid purchase stays unfinished until the game deletes its pay info.
// Product infos give every product asked for the same listed price (the market's price list isn't here).
using System.Collections.Generic;
using System.Text;

namespace com.fenvirio.sdk
{
	public static partial class FenvirioSDKUnityPlugin
	{
		public static class Pay
		{
			// Set by tests only: pay and subscribe succeed.
			public static bool TestPaySucceeds;

			public const string LISTED_PRICE = "KRW 1,100";
			const int ERROR_NOT_PAID = 1;

			static int s_nPayMarketId;
			static string s_strAppCode = "";
			static bool s_bTestPay;
			static int s_nOrder;
			static readonly List<string> s_lstUnfinished = new List<string>();   // pay infos (JSON) of paid, unconsumed purchases
			static readonly List<string> s_lstUnfinishedOrderId = new List<string>();

			internal static object Call(string member, object[] args)
			{
				switch (member)
				{
					case "initPay":         // (payMarketId, appCode, apiPublicKey, isTestPay, isSaveEnabled)
						s_nPayMarketId = (int)args[0];
						s_strAppCode = (string)args[1] ?? "";
						s_bTestPay = (bool)args[3];
						return null;
					case "pay":             // (productId, productInfo, option)
						Buy((string)args[0], 0);
						return null;
					case "subscribe":       // (productId, option)
						Buy((string)args[0], 1);
						return null;
					case "requestProductInfos":     // (payMarketId, productIds)
						SendProductInfos((string[])args[1]);
						return null;
					case "getUnfinishedPayInfosForUnity":
						return s_lstUnfinished.Count == 0 ? "" : "[" + string.Join(",", s_lstUnfinished) + "]";
					case "deletePayInfoForUnity":   // (orderId): "" or null is a test purchase's (it has no order id)
						int i = s_lstUnfinishedOrderId.IndexOf((string)args[0] ?? "");
						if (i >= 0) { s_lstUnfinished.RemoveAt(i); s_lstUnfinishedOrderId.RemoveAt(i); }
						return null;
				}
				return NoStandIn("$Pay", member);
			}

			static void Buy(string productId, int productType)
			{
				if (!TestPaySucceeds)
				{
					Send("onPayFailed", "{\"errorcode\":" + ERROR_NOT_PAID + "}");
					return;
				}
				string orderId = s_bTestPay ? "" : "ORDER." + (++s_nOrder);
				string receipt = "{\"orderId\":" + Quote(orderId) + ",\"productId\":" + Quote(productId) + ",\"purchaseToken\":" + Quote("token." + productId + "." + s_nOrder) + "}";
				string common = ",\"productType\":" + productType + ",\"checkManualProcess\":0,\"isTestPay\":" + (s_bTestPay ? 1 : 0)
					+ ",\"productId\":" + Quote(productId) + ",\"appCode\":" + Quote(s_strAppCode) + ",\"trackingCode\":\"\",\"orderId\":" + Quote(orderId)
					+ ",\"receipt\":" + receipt + "}";
				s_lstUnfinished.Add("{\"marketId\":" + s_nPayMarketId + common);
				s_lstUnfinishedOrderId.Add(orderId);
				Send("onPaySuccess", "{\"payMarketId\":" + s_nPayMarketId + common);
			}

			static void SendProductInfos(string[] productIds)
			{
				StringBuilder sb = new StringBuilder("{");
				foreach (string id in productIds)
				{
					if (sb.Length > 1) sb.Append(',');
					sb.Append(Quote(id)).Append(":{\"price\":").Append(Quote(LISTED_PRICE)).Append('}');
				}
				Send("onProductInfoResult", sb.Append('}').ToString());
			}
		}
	}
}
