// Stand-ins for the engine's online services: rewarded video ads, analytics and in-app purchases
// (ad, analytics and billing services: none is reached from here), and the social platforms
// namespace. A rewarded video plays at once once the ads are initialized; an analytics event is
// logged; the billing stand-in completes no purchase: only a test's own call makes a Product.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }
	public class ShowOptions { public Action<ShowResult> resultCallback; }

	public static class Advertisement
	{
		public static bool isInitialized;
		public static void Initialize(string gameId) { isInitialized = true; }
		public static bool IsReady(string placementId) { return isInitialized; }
		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = isInitialized ? ShowResult.Finished : ShowResult.Failed;
			EngineHost.Record("[Advertisement] " + placementId + " " + result);
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(result);
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Debug.Log("[Analytics] " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)) + "}");
		}
	}
}

namespace UnityEngine.Purchasing
{
	public class ProductDefinition
	{
		public ProductDefinition(string id) { this.id = id; }
		public string id { get; private set; }
	}

	public class Product
	{
		public Product(string id) { definition = new ProductDefinition(id); }
		public ProductDefinition definition { get; private set; }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { }
}
