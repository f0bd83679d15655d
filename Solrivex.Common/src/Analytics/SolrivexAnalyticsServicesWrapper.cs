/*
 * Fans analytics calls out to a list of analytics services. The constructor calls the resolver
 * once and registers each non-null service it returns. RegisterAnalyticsService can add more later
 * and skips any service already in the list. Every tracking and logging method forwards its
 * arguments unchanged to each registered service in registration order. An exception from one
 * service propagates to the caller, and the services after it do not receive that call.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.Analytics
{
    public class SolrivexAnalyticsServicesWrapper : IAnalyticsServiceWrapper
    {
        /// <summary>
        /// The order of this list is the order in which services receive every call.
        /// </summary>
        private List<IAnalyticsService> _analyticsServices;

        public SolrivexAnalyticsServicesWrapper(Func<IList<IAnalyticsService>> analyticsServicesResolver)
        {
            _analyticsServices = new List<IAnalyticsService>();
            RegisterAnalyticsServices(analyticsServicesResolver);
        }

        protected void RegisterAnalyticsServices(Func<IList<IAnalyticsService>> analyticsServicesResolver)
        {
            // Services are resolved only here; any the resolver would return later are not picked
            // up unless they are registered directly.
            var services = analyticsServicesResolver();

            foreach (var analyticsService in services)
            {
                // Null entries are skipped, so the forwarding loops never see a null service.
                if (analyticsService != null)
                {
                    RegisterAnalyticsService(analyticsService);
                }
            }
        }

        public void RegisterAnalyticsService(IAnalyticsService analyticsService)
        {
            // Contains uses the service's equality, so registering the same instance twice keeps
            // one entry, and that service receives each call once.
            if(!_analyticsServices.Contains(analyticsService))
                _analyticsServices.Add(analyticsService);
        }

        public void TrackScreen(string screen)
        {
            // With no registered services, each forwarding method returns without doing anything.
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.TrackScreen(screen);
            }
        }

        public void TrackEvent(string category, string name)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.TrackEvent(category, name);
            }
        }

        public void TrackEvent(string category, string name, string label)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.TrackEvent(category, name, label);
            }
        }

        public void TrackEvent(string category, string name, string label, int value)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.TrackEvent(category, name, label, value);
            }
        }

        /// <summary>
        /// ensureAuthorized and forceFlush are passed through unchanged; what they do depends on
        /// each service.
        /// </summary>
        public void TrackEvent(ClientEventsTracking.BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.TrackEvent(clientEvent, ensureAuthorized, forceFlush);
            }
        }

        /// <summary>
        /// The empty-string defaults apply only when the caller omits these arguments; explicit
        /// values go to every service as given.
        /// </summary>
        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "")
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.TrackTiming(time, category, variable, label);
            }
        }

        public void TrackEvent(AppsFlyerEvent evnt)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.TrackEvent(evnt);
            }
        }

        public void LogError(string message)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.LogError(message);
            }
        }

        public void LogException(Exception ex)
        {
            foreach (var analyticsService in _analyticsServices)
            {
                analyticsService.LogException(ex);
            }
        }
    }
}
