/*
 * Opens store pages on Android by firing view intents from the held activity. Each path tries the
 * store app's market scheme first. When no activity can handle that, it retries with the store's
 * web page. Any other failure is logged to the analytics service, not thrown. Rate-us uses a
 * configured store link when the properties hold one, and opening "me" takes the same path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Uri = Android.Net.Uri;

namespace SlotSimulator.Android
{
	public class AndroidMarket : IStore
	{
		private readonly Activity _activity;
		private readonly IClientProperties _properties;
		private readonly IAnalyticsService _analyticsService;

		public AndroidMarket(Activity activity, IClientProperties properties, IAnalyticsService analyticsService)
		{
			_activity = activity;
			_properties = properties;
			_analyticsService = analyticsService;
		}

		public void OpenApp(IDictionary<string,string> pars)
		{
			// A dictionary with no appId key throws here, because this lookup sits outside the try
			// blocks in OpenPackage.
			string appPackageName = pars["appId"];
			OpenPackage(appPackageName);
		}

		private void OpenPackage(string appPackageName)
		{
			try
			{
				try
				{
					_activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("market://details?id=" + appPackageName)));
				}
				catch (ActivityNotFoundException)
				{
					_activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("http://play.google.com/store/apps/details?id=" + appPackageName)));
				}
			}
			catch (Exception e)
			{
				_analyticsService.LogException(e);
			}
		}

		public void OpenRateUs()
		{
			try
			{
				// A configured value is parsed as the complete URI, so it must be a full link, not
				// just a package id.
				if (_properties.KeyExists("application.storeId"))
				{
					_activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse(_properties.Get("application.storeId"))));
				}
				else
				{
					try
					{
						// Without the configured key, the fixed package id is opened, again market
						// scheme first and web page as fallback.
						_activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("market://details?id=solrivex.android")));
					}
					catch (ActivityNotFoundException)
					{
						_activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("http://play.google.com/store/apps/details?id=solrivex.android")));
					}
				}
			}
			catch (Exception e)
			{
				_analyticsService.LogException(e);
			}
		}

		public void OpenMe()
		{
			OpenRateUs();
		}

		/// <summary>
		/// Reports logged in without any check, whatever forceCheck is.
		/// </summary>
		public Task<bool> IsLoggedIn(bool forceCheck)
		{
			return Task.FromResult(true);
		}

		public void OpenAdvancedRateUs()
		{
		}
	}
}
