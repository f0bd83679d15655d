/*
 * Opens Google Play pages for apps through view intents started on the given activity. Each open
 * first tries the market: scheme, and if no activity handles it, it retries the same details page
 * over http. Any failure inside those attempts, including a failed retry, is passed to the
 * analytics service. OpenApp takes the package from its parameter dictionary, while OpenRateUs and
 * OpenMe use a configured store URI or the running app's own package.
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

namespace Solrivex.Android
{
    /// <summary>
    /// Store integration for Google Play; failures are logged, not thrown.
    /// </summary>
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

        public void OpenApp(IDictionary<string, string> pars)
        {
            // Throws KeyNotFoundException when "appId" is missing, before the try in OpenPackage.
            var appId = pars["appId"];

            OpenPackage(appId);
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
                    // Reached only when nothing handles market: URIs; if this start also throws,
                    // the outer catch logs it.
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
                // A configured "application.storeId" is opened as a full URI, not as a package id.
                if (_properties.KeyExists("application.storeId"))
                    _activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse(_properties.Get<string>("application.storeId"))));
                else
                {
                    try
                    {
                        // The running app's own package is the id here, not a caller-supplied one.
                        _activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("market://details?id=" + _activity.Application.PackageName)));
                    }
                    catch (ActivityNotFoundException)
                    {
                        _activity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("http://play.google.com/store/apps/details?id=" + _activity.Application.PackageName)));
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
            // Shares OpenRateUs's target, so a configured storeId overrides this as well.
            OpenRateUs();
        }

        /// <summary>
        /// Always reports logged in.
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
