// Plain stand-ins for the ad services, which are not rebuilt: Google Mobile Ads and Chartboost print what
// would be shown; Unity Ads is not supported on this platform.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public bool childDirected;

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment (bool value)
			{
				childDirected = value;
				return this;
			}

			public AdRequest Build ()
			{
				return new AdRequest { childDirected = childDirected };
			}
		}
	}

	public class BannerView
	{
		readonly string adUnit;
		readonly AdPosition position;

		/// <summary>
		/// The size argument is ignored and nothing is fetched; the real banner view requests an ad
		/// of that size.
		/// </summary>
		public BannerView (string adUnit, AdSize size, AdPosition position)
		{
			this.adUnit = adUnit;
			this.position = position;
		}

		public void LoadAd (AdRequest request)
		{
			Debug.Log ("banner " + adUnit + " loads, child-directed: " + request.childDirected);
		}

		public void Show ()
		{
			Debug.Log ("banner " + adUnit + " shown at " + position);
		}

		public void Hide ()
		{
			Debug.Log ("banner " + adUnit + " hidden");
		}
	}

	public class InterstitialAd
	{
		readonly string adUnit;

		public InterstitialAd (string adUnit)
		{
			this.adUnit = adUnit;
		}

		public void LoadAd (AdRequest request)
		{
			Debug.Log ("interstitial " + adUnit + " loads, child-directed: " + request.childDirected);
		}

		public void Show ()
		{
			Debug.Log ("interstitial " + adUnit + " shown");
		}
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		/// <summary>
		/// Only prints; the real SDK downloads an interstitial to show later.
		/// </summary>
		public static void cacheInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost interstitial cached at " + location);
		}

		public static void showInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost interstitial shown at " + location);
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return false; } }

		public static void Initialize (string appId)
		{
		}

		public static bool IsReady ()
		{
			return false;
		}

		public static void Show ()
		{
			Debug.Log ("Unity ad shown");
		}
	}
}
