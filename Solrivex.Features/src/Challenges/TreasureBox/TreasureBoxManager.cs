/*
 * Keeps a treasure box shown at the place the current collect-treasures challenge task asks for,
 * and reports task progress when the box is collected. Update reads the challenge's active task:
 * only a CollectNTreasuresTask with a known place goes on to RefreshTreasures, and every other
 * case hides all treasures. Scene code registers places through RegisterPlace, so a treasure
 * appears either when the task arrives and its place is already registered, or when the place
 * registers after the task. _activeTask, _availablePlaces and _activePlaces are shared between
 * game-context code and pool tasks and are only touched under _syncLock.
 */
namespace Solrivex.Features.Challenges.TreasureBox {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Solrivex.Common.Flows;
	using Solrivex.Common.Operations;
	using Solrivex.Common.Services;
	using Shared.Utils;
	using BaseViews;
	using ClientEvents;
	using Common;
	using Solrivex.Network.Api.Challenge.Dto;
	using Pulse;
	using Services;
	using UI;
	using Util;

	public class TreasureBoxManager : ITreasureBox, IDisposable {
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(typeof(TreasureBoxManager));

		private readonly Pulse.Game _game;

	private readonly Lazy<IChallengeManager> _challengeManager;

	private readonly ChallengeResourceLoader _challengeResourceLoader;

	private readonly IClientProperties _clientProperties;

	private readonly IContextHolder _contextHolder;

	private readonly IStoredProperties _storedProperties;

	private readonly ITreasurePlaceVisibilityChecker _treasurePlaceVisibilityChecker;

	private readonly IChallengeClientEvents _challengeClientEvents;

	/// <summary>
	/// Task whose treasure should be shown, or null when there is none; tasks compare by TaskId and
	/// CurrentNum, so each new step of the same task counts as a new activation.
	/// </summary>
	private TreasureTask _activeTask = null;

	/// <summary>
	/// Holds one registered place per description; a later registration for the same description
	/// replaces the earlier place.
	/// </summary>
	private readonly Dictionary<TreasurePlaceDescription, ITreasurePlace> _availablePlaces = new Dictionary<TreasurePlaceDescription, ITreasurePlace>();

	private readonly List<ITreasurePlace> _activePlaces = new List<ITreasurePlace>();

	private readonly object _syncLock = new object();

	/// <summary>
	/// Flag that is either 0 or 1, set through Interlocked.CompareExchange so only one treasure
	/// tutorial runs at a time.
	/// </summary>
	private int _displayingTreasure = 0;

	public TreasureBoxManager(Pulse.Game game, Lazy<IChallengeManager> challengeManager, ChallengeResourceLoader challengeResourceLoader, IClientProperties clientProperties, IContextHolder contextHolder, IStoredProperties storedProperties, ITreasurePlaceVisibilityChecker treasurePlaceVisibilityChecker, IChallengeClientEvents challengeClientEvents) {
		_game = game;
		_challengeManager = challengeManager;
		_challengeResourceLoader = challengeResourceLoader;
		_clientProperties = clientProperties;
		_contextHolder = contextHolder;
		_storedProperties = storedProperties;
		_treasurePlaceVisibilityChecker = treasurePlaceVisibilityChecker;
		_challengeClientEvents = challengeClientEvents;
	}

	public async Task Update(Services.Challenge challenge) {
		// A null challenge short-circuits the first test, so challenge.Info is only read when
		// challenge is set.
		if (!(this._challengeManager.Value.FeatureEnabled && challenge != null) || null == challenge.Info) {
			await HideTreasures().ConfigureAwait(false);
			return;
		}

		var activeTask = challenge.Info.GetActiveTask();
		if (activeTask == null) {
			await HideTreasures().ConfigureAwait(false);
			return;
		}

			if (activeTask.Type == "CollectNTreasuresTask") {
			await RefreshTreasures(activeTask).ConfigureAwait(false);
			} else {
				await HideTreasures().ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Hides treasures at every other place before showing the one the task needs; both steps
		/// run under the lock after switching to the game's context, so no registration interleaves
		/// between them.
		/// </summary>
		private async Task RefreshTreasures(TaskConfigDTO treasureTask) {
		var activeTask = await GetActiveTaskIgnoringUnknown(treasureTask).ConfigureAwait(false);
			if (activeTask == null) {
				await HideTreasures().ConfigureAwait(false);
				return;
			}

			var neededPlaces = new HashSet<TreasurePlaceDescription>() {activeTask.RequiredPlace};

			await SwitchContext.To(this._game);
			lock (_syncLock) {
				HideUnneccessaryTreasures(neededPlaces);
				ShowActiveTreasure(activeTask);
			}
	}

	/// <summary>
	/// Records the task even when its place is not registered yet, so RegisterPlace can activate
	/// the place when it arrives; the activate event is tracked only when the task or its step
	/// changed.
	/// </summary>
	private void ShowActiveTreasure(TreasureTask activeTask) {
		if (_activeTask == null || !_activeTask.Equals(activeTask)) {
			_challengeClientEvents.TrackTreasureActivate(activeTask);
		}

		this._activeTask = activeTask;
		Log.Debug($"Trying to activate {activeTask.RequiredPlace}");

		var requiredPlaceDescription = activeTask.RequiredPlace;
		if (_availablePlaces.ContainsKey(requiredPlaceDescription)) {
			Log.Debug($"Place is available {requiredPlaceDescription}");
			ActivatePlace(_availablePlaces[requiredPlaceDescription]);
		}
	}

	/// <summary>
	/// ToList copies the matches first, since removing from _activePlaces while enumerating the
	/// Where query would throw.
	/// </summary>
	private void HideUnneccessaryTreasures(HashSet<TreasurePlaceDescription> neededPlaces) {
		var placesToHide = _activePlaces.Where(p => !neededPlaces.Contains(p.Description)).ToList();
		foreach (var treasurePlace in placesToHide) {
			treasurePlace.RemoveTreasure();
			this._activePlaces.Remove(treasurePlace);
		}
	}

	/// <summary>
	/// A description mapping to Places.None (an unknown type, or a step index past the places list)
	/// is skipped by reporting one unit of progress on the task and returning null, which makes the
	/// caller hide treasures.
	/// </summary>
	private async Task<TreasureTask> GetActiveTaskIgnoringUnknown(TaskConfigDTO treasureTask) {
		var activeTask = new TreasureTask(treasureTask);
		if (activeTask.RequiredPlace.Place == Places.None) {
			await this._challengeManager.Value.ProgressClientTask(activeTask.TaskId, 1).ConfigureAwait(false);
			return null;
		}

		return activeTask;
	}

	/// <summary>
	/// The _activePlaces check prevents a second add; the show event is tracked only when the place
	/// holds no treasure yet.
	/// </summary>
	private void ActivatePlace(ITreasurePlace placeForTask) {
		if (this._activePlaces.Contains(placeForTask)) return;

		if (!placeForTask.IsShown) {
			_challengeClientEvents.TrackTreasureShow(placeForTask);
		}

		placeForTask.AddTreasure(CreateTreasureBox(placeForTask));
		this._activePlaces.Add(placeForTask);
	}

	private TreasureNode CreateTreasureBox(ITreasurePlace placeForTask) {
		var treasureBox = this._challengeResourceLoader.LoadTreasureNode(_challengeManager.Value.Config);
		return treasureBox;
	}

	/// <summary>
	/// Collection counts only if the clicked place is the active task's place; the task is cleared
	/// under the lock so a second click reports no progress, and progress is reported outside the
	/// lock because it awaits.
	/// </summary>
	private async void OnTreasureClicked(ITreasurePlace placeForTask) {
		_challengeClientEvents.TrackTreasureCollect(placeForTask);

		RemoveWithAnimation(placeForTask);
		var finishedTasks = new List<TreasureTask>();
		lock (_syncLock) {
			if (_activeTask != null && _activeTask.RequiredPlace.Equals(placeForTask.Description)) {
				finishedTasks.Add(_activeTask);
				this._activeTask = null;
			}
		}

		try {
			foreach (var finishedTask in finishedTasks) {
				await this._challengeManager.Value.ProgressClientTask(finishedTask.TaskId, 1).ConfigureAwait(false);
			}
		} catch (Exception) {
		}
	}

	private void RemoveWithAnimation(ITreasurePlace placeForTask) {
		placeForTask.RemoveTreasure();
		lock (_syncLock) {
			this._activePlaces.Remove(placeForTask);
		}
	}

	private async Task HideTreasures() {
		await SwitchContext.To(this._game);
		lock (_syncLock) {
			foreach (var place in this._activePlaces) {
				place.RemoveTreasure();
			}

			this._activePlaces.Clear();
			this._activeTask = null;
		}
	}

	/// <summary>
	/// Runs on a pool task that the caller does not wait for. A different place already registered
	/// under the same description is unregistered first and loses its treasure; if the active task
	/// needs this description, the new place gets the treasure at once.
	/// </summary>
	public void RegisterPlace(ITreasurePlace place) {
			if (place == null) {
				return;
			}
			Task.Factory.StartNew(() => {
				lock (_syncLock) {
					if (this._availablePlaces.ContainsKey(place.Description)
						&& this._availablePlaces[place.Description] != place) {
						UnregisterInternal(this._availablePlaces[place.Description]);
					}

					this._availablePlaces[place.Description] = place;
					if (this._activeTask != null
						&& this._activeTask.RequiredPlace.Equals(place.Description)) {
						ActivatePlace(place);
					}
				}
			}).ConfigureAwait(false);
	}

	public void UnregisterPlace(ITreasurePlace place) {
		if (place == null) {
			return;
		}
		Task.Factory.StartNew(() => {
			lock (_syncLock) {
				UnregisterInternal(place);
			}
		}).ConfigureAwait(false);
	}

	/// <summary>
	/// The map entry is removed only while it still points to this instance, so unregistering a
	/// replaced place leaves its replacement registered.
	/// </summary>
	private void UnregisterInternal(ITreasurePlace place) {
		if (this._availablePlaces.ContainsKey(place.Description)
		    && this._availablePlaces[place.Description] == place) {
			this._availablePlaces.Remove(place.Description);
		}

		place.RemoveTreasure();
		this._activePlaces.Remove(place);
	}

	/// <summary>
	/// Runs only if the feature flag is on (default true) and the stored tutorial state is still
	/// Started, which is also the default when nothing is stored. A visible active place is
	/// required; if a tutorial is already running the CompareExchange fails and the call returns.
	/// The flag resets in finally even if the operation throws.
	/// </summary>
	public async Task TryDisplayTreasureTutorial(IOperationContext context) {
		if (!_clientProperties.Get<bool>("features.challenges.treasureTutorial.enabled", true)) {
		    return;
		}
		if (_storedProperties.GetClientProperty<string>("challenges.treasureTutorialState", TreasureTutorialState.Started.GetDescription())
		    != TreasureTutorialState.Started.GetDescription()) {
		    return;
		}
		var place = GetVisibleTreasurePlace();
		if (place != null) {
		    if (Interlocked.CompareExchange(ref _displayingTreasure, 1, 0) == 0) {
		        try {
		            await this._contextHolder.RootContext.TryStartInContext<TreasureTutorialFoundOperation>(context, place).ConfigureAwait(false);
		        }
		        finally {
		            _displayingTreasure = 0;
		        }
		    }
		}
	}

	/// <summary>
	/// Returns the first active place the visibility checker accepts, or null.
	/// </summary>
	private ITreasurePlace GetVisibleTreasurePlace() {
		ITreasurePlace result = null;
	    lock (_syncLock) {
	        foreach (var treasurePlace in _activePlaces) {
			    if (!_treasurePlaceVisibilityChecker.IsVisible(treasurePlace)) {
					continue;
				}

				result = treasurePlace;
				break;
	        }
	    }
		return result;
	}

	public void Dispose() {
		lock (_syncLock) {
			_availablePlaces.Clear();
			_activeTask = null;
			_activePlaces.Clear();
		}
	}

	private class TreasurePlaceDescriptionComparer : IEqualityComparer<TreasurePlaceDescription> {
		public bool Equals(TreasurePlaceDescription x, TreasurePlaceDescription y) {
			if (x == null || y == null) {
				return object.Equals(x, y);
			}
			return x.Equals(y);
		}

		public int GetHashCode(TreasurePlaceDescription obj) {
			return obj.GetHashCode();
		}
	}
}
}
