/*
 * Caches store products by provider product id so their prices can be looked up later without
 * waiting. Fetch failures are logged and reported as null instead of being thrown.
 * SupportedCurrenciesAwareProductCache adds a switch that only turns off. On first use it reads
 * the supported currency list from client properties. Once the feature flag is off, or any fetched
 * product has a currency outside that list, it disables itself: every later call returns null and
 * the formatter falls back to USD.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using System.Linq;
using Solrivex.Common.Payments.PriceFormatting;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Common.Payments.PriceFormatting {
    using Services;
    using static Services.Properties;
    using global::Solrivex.Common.Analytics;
    using global::Solrivex.Common.Analytics.ClientEventsTracking;
    using global::Solrivex.Common.Operations;
    using global::Solrivex.Common.Util;

    public class ProductCache : IProductCache {
        /// <summary>
        /// Log entries go under LocalCurrencyPriceFormatter's logger name, not under this class's.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger<LocalCurrencyPriceFormatter>();

        private readonly IProductStore _productStore;
        private readonly Dictionary<string, IProduct> _productCache = new Dictionary<string, IProduct>();

        public ProductCache(IProductStore productStore) {
            _productStore = productStore;
        }

        public virtual async Task<IProduct> CacheProduct(bool isSubscription, string providerProductId) {
            try {
                var product = await _productStore.GetProductAsync(providerProductId, isSubscription).ConfigureAwait(false);

                if (product != null) {
                    // The lock is needed because continuations after ConfigureAwait(false) can run
                    // on pool threads while other threads read the dictionary.
                    lock (_productCache) {
                        // A later fetch of the same id overwrites the entry, while a null result
                        // leaves any earlier entry in place.
                        _productCache[providerProductId] = product;
                    }
                }

                return product;
            } catch (Exception e) {
                Log.Error("Exception getting local price for product " + providerProductId, e);
                return null;
            }
        }

        public virtual async Task<List<IProduct>> CacheProducts(bool isSubscription, IEnumerable<string> providerProductIds) {
            var result = new List<IProduct>();

            // Ids are fetched one after another, not concurrently. Ids that fail or return null
            // are left out of the result.
            foreach (var productId in providerProductIds) {
                var product = await CacheProduct(isSubscription, productId).ConfigureAwait(false);
                if (product != null) {
                    result.Add(product);
                }
            }

            return result;
        }

        public virtual IProduct GetCachedProduct(string providerProductId)
        {
            lock (_productCache)
            {
                return _productCache.ContainsKey(providerProductId)
                    ? _productCache[providerProductId]
                    : null;
            }
        }
    }

    public class SupportedCurrenciesAwareProductCache : ProductCache
    {
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// This only ever changes from true to false, so once disabled the cache stays disabled for
        /// the life of the object.
        /// </summary>
        private bool _enabled = true;
        private readonly HashSet<string> _supportedCurrencies = new HashSet<string>();
        private readonly object _syncLock = new object();
        private bool _isInitialized = false;

        public SupportedCurrenciesAwareProductCache(IProductStore productStore, IClientProperties clientProperties) : base(productStore)
        {
            _clientProperties = clientProperties;
        }

        public override async Task<IProduct> CacheProduct(bool isSubscription, string providerProductId)
        {
            if (!_enabled)
            {
                return null;
            }

            InitSupportedCurrencies();

            var res = await base.CacheProduct(isSubscription, providerProductId).ConfigureAwait(false);
            // The product is still cached and returned, but from now on GetCachedProduct reports
            // null.
            if (res != null && !IsCurrencySupported(res.LocalCurrencyCode))
            {
                _enabled = false;
            }

            return res;
        }

        private void InitSupportedCurrencies()
        {
            lock (_syncLock)
            {
                if (_isInitialized)
                {
                    return;
                }
                
                // When the flag is off this returns before setting _isInitialized. _enabled is now
                // false, though, so later calls stop at their early return.
                if (!_clientProperties.Get("features.localPriceFormatting.enabled", true))
                {
                    _enabled = false;
                    return;
                }

                _isInitialized = true;

                var supportedCurrencies =
                    _clientProperties.Get(
                        "localPriceFormatting.supportedCurrencies",
                        "");

                _supportedCurrencies.Clear();
                // The list is split on commas and spaces, so "USD, EUR" gives USD and EUR.
                // Matching uses the set's default comparer, which is exact and case-sensitive.
                supportedCurrencies.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .DoForEach(cur => _supportedCurrencies.Add(cur));
            }
        }

        private bool IsCurrencySupported(string currencyCode)
        {
            lock (_syncLock)
            {
                return _supportedCurrencies.Contains(currencyCode);
            }
        }

        public override async Task<List<IProduct>> CacheProducts(bool isSubscription, IEnumerable<string> providerProductIds)
        {
            if (!_enabled)
            {
                // When disabled this returns null, not an empty list.
                return null;
            }

            InitSupportedCurrencies();

            var res = await base.CacheProducts(isSubscription, providerProductIds).ConfigureAwait(false);
            // A single product with an unlisted currency disables the cache for all products.
            if (res.Any(product => !IsCurrencySupported(product.LocalCurrencyCode)))
            {
                _enabled = false;
            }

            return res;
        }

        public override IProduct GetCachedProduct(string providerProductId)
        {
            if (!_enabled)
            {
                return null;
            }

            return base.GetCachedProduct(providerProductId);
        }
    }
}
