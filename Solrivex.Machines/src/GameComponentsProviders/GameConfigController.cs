/*
 * Swaps the reel strips the icon enumerator spins with, driven by state machine callbacks for free
 * spins, scatter, recovery, respins and the end of free spins. Strips come from one of two
 * sources. One is an optional post-processor delegate, called with a free spin name or
 * "InternalRespin". The other is the free spin or respin section of the game config, mapped
 * through the lazily fetched initial reels provider. Leaving the end-of-free-spins popup, or a
 * stop where a respin run ended outside free spins, restores the static config's strips. Respin
 * handling runs only when triggerOnRespins is set and the response carries an
 * InternalRespinSpecGroup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Common.View;
using Solrivex.Features.Toasts;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Autofac;
using Pulse;
using Pulse.Actions;
using Solrivex.Machines.Slots.Config;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	public class GameConfigController : StateMachineListener
	{
		/// <summary>
		/// Optional delegate that maps a strip name to reel strips. When it is set, it replaces the
		/// free spin and respin config lookups below.
		/// </summary>
		protected readonly Func<string, int[][]> _responsePostProcessor;

		protected readonly IIconEnumerator _iconEnumerator;

		private IInitialReelsProvider _initialReelsProvider;

		protected readonly IGameConfig _gameConfig;

		/// <summary>
		/// Respin reel swaps happen only when this is true. It stays false with the one-argument
		/// constructor.
		/// </summary>
		protected readonly bool _triggerOnRespins;

		/// <summary>
		/// Resolved on first use rather than in the constructor, so the service only has to be
		/// registered by the time a state callback runs.
		/// </summary>
		private IInitialReelsProvider InitialReelsProvider
		{
			get
			{
				if (_initialReelsProvider == null)
				{
					_initialReelsProvider = base.Container.GetService<IInitialReelsProvider>();
				}

				return _initialReelsProvider;
			}
		}

		public GameConfigController(ServiceContainer container)
			: base(container)
		{
			_iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
			_gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
		}

		/// <summary>
		/// Passing a null responsePostProcessor keeps the config-driven path, because
		/// HasRegistredExternalReelsFromName tests this field.
		/// </summary>
		public GameConfigController(ServiceContainer container, Func<string, int[][]> responsePostProcessor, bool triggerOnRespins = false)
			: this(container)
		{
			_responsePostProcessor = responsePostProcessor;
			_triggerOnRespins = triggerOnRespins;
		}

		protected virtual bool HasRegistredExternalReelsFromName => _responsePostProcessor != null;

		protected virtual int[][] GetExternalReelsFromName(string name)
		{
			return _responsePostProcessor(name);
		}

		protected override void OnBeginRespinEntered(ISpinResponse currentResponse, ISpinResponse previourResponse)
		{
			InternalRespinSpecGroup internalRespinSpecGroup = currentResponse.AdditionalData as InternalRespinSpecGroup;
			// Both the flag and the respin payload are required; without either, the reels keep
			// the strips already set.
			if (!_triggerOnRespins || internalRespinSpecGroup == null)
			{
				return;
			}
			if (!HasRegistredExternalReelsFromName)
			{
				if (_gameConfig.ReSpinConfig != null)
				{
					List<List<int>> spinedReels = _gameConfig.ReSpinConfig.SpinedReels;
					// If no respin strips are configured, nothing is changed.
					if (spinedReels != null && spinedReels.Any())
					{
						_iconEnumerator.SetSpinedReels(InitialReelsProvider.GetSpinedReels((from r in _gameConfig.ReSpinConfig.SpinedReels
																							select r.ToArray()).ToArray()));
						return;
					}
				}
			}
			else
			{
				// Respins look up the fixed name InternalRespin rather than a free spin name.
				int[][] reels = GetExternalReelsFromName("InternalRespin");
				_iconEnumerator.SetSpinedReels(reels);
			}
		}

		public override void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			InternalRespinSpecGroup internalRespinSpecGroup = currentResponse.AdditionalData as InternalRespinSpecGroup;
			if (!_triggerOnRespins || internalRespinSpecGroup == null)
			{
				return;
			}
			// Acts once a respin run has ended: the payload says respins started, but this
			// response is no longer a respin. The reels then go back to the strips of the current
			// mode.
			if (!currentResponse.IsRespin && internalRespinSpecGroup.RespinStarted)
			{
				if (currentResponse.IsFreeSpins)
				{
					if (!HasRegistredExternalReelsFromName)
					{
						SetFreeSpinViewReels();
					}
					else
					{
						int[][] reels = GetExternalReelsFromName(currentResponse.FreeSpinsInfo.Name);
						_iconEnumerator.SetSpinedReels(reels);
					}
				}
				else
				{
					SetRegularSpinViewReels();
				}
			}
		}

		public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			if (!HasRegistredExternalReelsFromName)
			{
				SetFreeSpinViewReels();
				return;
			}
			int[][] reels = GetExternalReelsFromName(currentResponse.FreeSpinsInfo.Name);
			_iconEnumerator.SetSpinedReels(reels);
		}

		/// <summary>
		/// Falls back in order: the delegate if set, then non-empty free spin strips, then the
		/// static config strips.
		/// </summary>
		public int[][] GetReelsByFreeSpinsName(string name)
		{
			if (HasRegistredExternalReelsFromName)
			{
				return GetExternalReelsFromName(name);
			}

			if (_gameConfig.FreeSpinConfig != null)
			{
				List<List<int>> spinedReels = _gameConfig.FreeSpinConfig.SpinedReels;
				if (spinedReels != null && spinedReels.Any())
				{
					return InitialReelsProvider.GetSpinedReels((from r in _gameConfig.FreeSpinConfig.SpinedReels
																select r.ToArray()).ToArray());
				}
			}
			return InitialReelsProvider.GetSpinedReels((from r in _gameConfig.StaticConfig.SpinedReels
														select r.ToArray()).ToArray());
		}

		public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			if (!HasRegistredExternalReelsFromName)
			{
				SetFreeSpinViewReels();
				return;
			}
			int[][] reels = GetExternalReelsFromName(currentResponse.FreeSpinsInfo.Name);
			_iconEnumerator.SetSpinedReels(reels);
		}

		public override void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			if (!HasRegistredExternalReelsFromName)
			{
				SetFreeSpinViewReels();
			}
			else
			{
				// Unlike the other handlers, an absent or empty free spin name skips the delegate
				// call and leaves the reels unchanged.
				if (string.IsNullOrEmpty(currentResponse.FreeSpinsInfo?.Name))
				{
					return;
				}
				int[][] reels = GetExternalReelsFromName(currentResponse.FreeSpinsInfo.Name);
				_iconEnumerator.SetSpinedReels(reels);
			}
		}

		public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			if (!HasRegistredExternalReelsFromName)
			{
				SetFreeSpinViewReels();
				return;
			}
			int[][] reels = GetExternalReelsFromName(currentResponse.FreeSpinsInfo.Name);
			_iconEnumerator.SetSpinedReels(reels);
		}

		public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			SetRegularSpinViewReels();
		}

		private void SetRegularSpinViewReels()
		{
			// Passes the static config lists directly, whereas the free spin paths first turn them
			// into jagged arrays.
			_iconEnumerator.SetSpinedReels(InitialReelsProvider.GetSpinedReels(_gameConfig.StaticConfig.SpinedReels));
		}

		protected virtual void SetFreeSpinViewReels()
		{
			// Leaves the reels untouched when the free spin config or its strip list is missing or
			// empty. It is virtual so subclasses can choose strips differently.
			if (_gameConfig.FreeSpinConfig != null)
			{
				List<List<int>> spinedReels = _gameConfig.FreeSpinConfig.SpinedReels;
				if (spinedReels != null && spinedReels.Any())
				{
					_iconEnumerator.SetSpinedReels(InitialReelsProvider.GetSpinedReels((from r in _gameConfig.FreeSpinConfig.SpinedReels
																						select r.ToArray()).ToArray()));
				}
			}
		}
	}
}
