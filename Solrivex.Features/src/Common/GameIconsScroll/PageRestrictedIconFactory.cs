/*
 * Limits an icon factory to the pages listed in a client property whose name each subclass
 * supplies. CanCreateIcon adds this page check on top of the base test. The comma-separated page
 * numbers are read again on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using MetroLog;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public abstract class PageRestrictedIconFactory : OncePerPageIconFactory
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PageRestrictedModelBuilder");

        private readonly IClientProperties _clientProperties;

        protected PageRestrictedIconFactory(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
        }

        protected override bool CanCreateIcon(TilePage page)
        {
            return base.CanCreateIcon(page) && GetPages().Contains(page.Number);
        }

        private List<int> GetPages()
        {
            return GetFeaturesPages(FeatureClientProperty);
        }
        
        private List<int> GetFeaturesPages(string featureClientProperty)
        {
            // A missing property defaults to "0". Empty entries are dropped, so "1,,3" gives pages
            // 1 and 3.
            var pagesString = _clientProperties.Get(featureClientProperty, "0");
            var pages = pagesString.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);
            List<int> result;
            try
            {
                result = pages.Select(p => Convert.ToInt32(p)).ToList();
            }
            catch (Exception)
            {
                Log.Error($"Exception parsing {featureClientProperty} pages {pagesString}");
                result = new List<int> { 0 };
            }

            return result;
        }

        protected abstract string FeatureClientProperty { get; }
    }
}
