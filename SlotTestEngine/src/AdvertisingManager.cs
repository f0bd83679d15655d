/*
 * Sends ad requests to a list of registered providers and routes their start, complete and close
 * callbacks into three events of its own. Providers are added with Register. Init must run after
 * registration, because only providers present at that moment are initialized and wired to the
 * events. ApplyConfig must be called before IsAdAvailable or PlayAd. Both walk the configured
 * 1-based provider positions in order and use the first provider that reports an ad available.
 */
using System;
using System.Collections.Generic;

namespace SlotTestEngine
{
	public class AdvertisingManager
	{
		#region Fields

		/// <summary>
		/// Starts as an empty delegate, so the forwarding lambdas in Init can invoke it without a
		/// null check even when no handler is attached.
		/// </summary>
		private Action _advertisingStarted = () => { };

		private Action _advertisingCompleted = () => { };

		private Action _advertisingClosed = () => { };

		private readonly List<IAdvertisingProvider> _providers = new List<IAdvertisingProvider>();

        /// <summary>
        /// Holds 1-based positions into _providers in priority order; positions past the end of the
        /// list are skipped by the lookup loops.
        /// </summary>
        private int[] _providerIndexes;

		#endregion

        public event Action AdvertisingStarted
        {
            add { _advertisingStarted += value; }
            remove { _advertisingStarted -= value; }
        }

        public event Action AdvertisingCompleted
        {
            add { _advertisingCompleted += value; }
            remove { _advertisingCompleted -= value; }
        }

        public event Action AdvertisingClosed
        {
            add { _advertisingClosed += value; }
            remove { _advertisingClosed -= value; }
        }

		public void ApplyConfig(int[] advertisingProviders)
		{
		    _providerIndexes = advertisingProviders;
		}

		public void Init()
		{
			foreach (var provider in _providers)
			{
				provider.Init();
				// Each lambda reads the field when it is called, so handlers added to this manager
				// after Init still receive provider callbacks.
				provider.AdvertisingCompleted += () => _advertisingCompleted();
				provider.AdvertisingClosed += () => _advertisingClosed();
				provider.AdvertisingStarted += () => _advertisingStarted();
			}
		}

		/// <summary>
		/// Stops at the first provider that consumes the back key, so later providers are not
		/// asked.
		/// </summary>
		public bool HandleBackKey()
		{
			foreach (var provider in _providers)
			{
				if (provider.HandleBackKey())
				{
					return true;
				}
			}

			return false;
		}

		public void OnResume()
		{
			foreach (var provider in _providers)
			{
				provider.OnResume();
			}
		}

        public void OnPause()
        {
            foreach (var provider in _providers)
            {
                provider.OnPause();
            }
        }

        public bool IsAnyProviderRegistered()
        {
            return _providers.Count > 0;
        }

        public bool IsAdAvailable()
        {
            foreach (var providerIndex in _providerIndexes)
            {
                // Config positions are 1-based: with config [2, 1] and two providers, list slot 1
                // is checked before slot 0.
                var index = providerIndex - 1;

                if (index < _providers.Count)
                {
                    var provider = _providers[index];
                    if (provider.Available())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool PlayAd()
        {
            foreach (var providerIndex in _providerIndexes)
            {
                var index = providerIndex - 1;

                if (index < _providers.Count)
                {
                    var provider = _providers[index];
                    if (provider.Available())
                    {
                        PlayInternal(_providers[index]);
                        return true;
                    }
                }
            }

            return false;
        }

        private void PlayInternal(IAdvertisingProvider provider)
        {
            if (provider != null)
            {
                provider.PlayAd();
            }
        }

		public void Register(IAdvertisingProvider provider)
		{
			if (!_providers.Contains(provider))
			{
				_providers.Add(provider);
			}
		}

		public void UnRegister(IAdvertisingProvider provider)
		{
			if (_providers.Contains(provider))
			{
				_providers.Remove(provider);
			}
		}
	}
}
