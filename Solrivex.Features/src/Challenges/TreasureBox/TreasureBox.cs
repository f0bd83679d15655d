/*
 * Tracks the places where treasures can appear and which of them currently hold one, driven by the
 * challenge's active task. Update hides treasures unless the active task has type
 * "CollectNTreasuresTask", in which case RefreshTreasures builds a TreasureTask from it.
 * RegisterPlace and UnregisterPlace change the place tables on thread-pool tasks under _syncLock,
 * and a registration matching the active task's required place is activated at once. The click
 * path also reads and changes _activeTask and _activePlaces under the lock, and Dispose clears all
 * shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Features.Challenges.Services;
using MetroLog;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.Features.Challenges.TreasureBox
{
	public class TreasureBox : ITreasureBox, IDisposable
	{
		// Logger
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(TreasureBox));

		/// <summary>
		/// The task whose required place should hold a treasure. It is set by ShowActiveTreasure
		/// and cleared by a click on the matching place or by Dispose.
		/// </summary>
		private TreasureTask _activeTask;
		/// <summary>
		/// A 0/1 flag flipped with Interlocked, so only one tutorial attempt runs at a time.
		/// </summary>
		private int _displayingTreasure;

		/// <summary>
		/// Holds one place per description, using TreasurePlaceDescription's own Equals and
		/// GetHashCode. Registering a different instance with the same description replaces the old
		/// one.
		/// </summary>
		private readonly Dictionary<TreasurePlaceDescription, ITreasurePlace> _availablePlaces =
			new Dictionary<TreasurePlaceDescription, ITreasurePlace>();

		/// <summary>
		/// The subset of registered places that currently hold a treasure; ActivatePlace keeps it
		/// free of duplicates.
		/// </summary>
		private readonly List<ITreasurePlace> _activePlaces = new List<ITreasurePlace>();

		/// <summary>
		/// Guards _availablePlaces, _activePlaces and _activeTask, which the thread-pool
		/// registration tasks and the click path share.
		/// </summary>
		private readonly object _syncLock = new object();

		public async Task Update(Challenge challenge)
		{
			var treasureTask = challenge.Info.GetActiveTask();

			// A challenge with no active task hides every treasure.
			if (treasureTask == null)
			{
				await HideTreasures().ConfigureAwait(false);
			}
			else
			{
				// Exact string match on the task type; any other type also hides treasures.
				if (treasureTask.Type == "CollectNTreasuresTask")
				{
					await RefreshTreasures(treasureTask).ConfigureAwait(false);
				}
				else
				{
					await HideTreasures().ConfigureAwait(false);
				}
			}
		}

		private async Task RefreshTreasures(TaskConfigDTO treasureTask)
		{
			var activeTask = await GetActiveTaskIgnoringUnknown(treasureTask).ConfigureAwait(false);

			if (activeTask == null)
			{
				// Diactivate and clean if activeTask is unknown
				await HideTreasures().ConfigureAwait(false);
				return;
			}

			var neededPlaces = new HashSet<TreasurePlaceDescription> { activeTask.RequiredPlace };
		}

		/// <summary>
		/// The task is recorded even when its place is not registered yet, so a later RegisterPlace
		/// for that description activates it then.
		/// </summary>
		private void ShowActiveTreasure(TreasureTask activeTask)
		{
			_activeTask = activeTask;
			Log.Debug("Trying to activate " + activeTask.RequiredPlace);

			var activePlaceDescription = activeTask.RequiredPlace;

			if (_availablePlaces.ContainsKey(activePlaceDescription))
			{
				Log.Debug("Place is available " + activePlaceDescription);
				ActivatePlace(_availablePlaces[activePlaceDescription]);
			}
		}

		private void HideUnneccessaryTreasures(HashSet<TreasurePlaceDescription> neededPlaces)
		{
			// ToList snapshots the filtered places, so removing from _activePlaces inside the loop
			// does not break the enumeration.
			foreach (var place in _activePlaces.Where(p => !neededPlaces.Contains(p.Description)).ToList())
			{
				place.RemoveTreasure();
				_activePlaces.Remove(place);
			}
		}

		private async Task<TreasureTask> GetActiveTaskIgnoringUnknown(TaskConfigDTO treasureTask)
		{
			return new TreasureTask(treasureTask);
		}

		private void ActivatePlace(ITreasurePlace placeForTask)
		{
			// The Contains check makes activation idempotent: a second call for the same place
			// adds no second treasure.
			if (!_activePlaces.Contains(placeForTask))
			{
				placeForTask.AddTreasure(CreateTreasureBox(placeForTask));
				_activePlaces.Add(placeForTask);
			}
		}


		private TreasureNode CreateTreasureBox(ITreasurePlace placeForTask)
		{
			return null;
		}

		private async void OnTreasureClicked(ITreasurePlace placeForTask)
		{
			// The treasure is removed first, before the lock is taken for the task check.
			RemoveWithAnimation(placeForTask);
			var doneIDs = new List<TreasureTask>();
			lock (_syncLock)
			{
				// The task is cleared only when the clicked place is its required place, so a
				// click on any other place leaves it active.
				if (_activeTask != null && _activeTask.RequiredPlace.Equals(placeForTask.Description))
				{
					doneIDs.Add(_activeTask);
					_activeTask = null;
				}
			}
		}

		private void RemoveWithAnimation(ITreasurePlace placeForTask)
		{
			// RemoveTreasure runs outside the lock; only the list change is locked.
			placeForTask.RemoveTreasure();

			lock (_syncLock)
			{
				_activePlaces.Remove(placeForTask);
			}
		}

		private async Task HideTreasures()
		{
		}

		public void RegisterPlace(ITreasurePlace place)
		{
			// Runs on a thread-pool task that is not awaited, so the call returns before the place
			// is actually registered.
			Task.Factory.StartNew(() =>
			{
				lock (_syncLock)
				{
					// A different instance under the same description is unregistered first, so
					// its treasure is taken down before it is replaced.
					if (_availablePlaces.ContainsKey(place.Description) && _availablePlaces[place.Description] != place)
					{
						UnregisterInternal(_availablePlaces[place.Description]);
					}

					_availablePlaces[place.Description] = place;

					// Example: the active task needs place A and A registers later; A is activated
					// here at once.
					if (_activeTask != null && _activeTask.RequiredPlace.Equals(place.Description))
					{
						ActivatePlace(place);
					}
				}
			}).ConfigureAwait(false);
		}

		public void UnregisterPlace(ITreasurePlace place)
		{
			// Runs on a thread-pool task that is not awaited, so removal happens after the call
			// returns.
			Task.Factory.StartNew(() =>
			{
				lock (_syncLock)
				{
					UnregisterInternal(place);
				}
			}).ConfigureAwait(false);
		}

		/// <summary>
		/// Callers must hold _syncLock. The dictionary entry is removed only if it is this exact
		/// instance, so unregistering a stale place keeps its replacement. The treasure and the
		/// active entry are removed in every case.
		/// </summary>
		private void UnregisterInternal(ITreasurePlace place)
		{
			if (_availablePlaces.ContainsKey(place.Description) && _availablePlaces[place.Description] == place)
			{
				_availablePlaces.Remove(place.Description);
			}

			place.RemoveTreasure();

			_activePlaces.Remove(place);
		}

		public async Task TryDisplayTreasureTutorial(IOperationContext context)
		{
			// CompareExchange moves the flag from 0 to 1 only if no other call holds it. The
			// finally block resets it even if the body throws.
			if (GetVisibleTreasurePlace() != null && Interlocked.CompareExchange(ref _displayingTreasure, 1, 0) == 0)
			{
				try
				{
				}
				finally
				{
					_displayingTreasure = 0;
				}
			}
		}

		private class TreasurePlaceDescriptionComparer : IEqualityComparer<TreasurePlaceDescription>
		{
			/// <summary>
			/// Two nulls count as equal and a single null as unequal; otherwise the comparison
			/// defers to the description's own Equals.
			/// </summary>
			public bool Equals(TreasurePlaceDescription x, TreasurePlaceDescription y)
			{
				if (x == null || y == null)
				{
					return object.Equals(x, y);
				}

				return x.Equals(y);
			}

			public int GetHashCode(TreasurePlaceDescription obj)
			{
				return obj.GetHashCode();
			}
		}

		/// <summary>
		/// Returns the first active place, or null when none is active. It takes the lock so the
		/// list cannot change while it is enumerated.
		/// </summary>
		private ITreasurePlace GetVisibleTreasurePlace()
		{
			ITreasurePlace currentVisibleTreasure = null;

			lock (_syncLock)
			{
				foreach (var place in _activePlaces)
				{
					currentVisibleTreasure = place;
					break;
				}
			}

			return currentVisibleTreasure;
		}

		public void Dispose()
		{
			// Everything is cleared under one lock, so a concurrent registration sees either the
			// full state or the empty state.
			lock (_syncLock)
			{
				_availablePlaces.Clear();
				_activeTask = null;
				_activePlaces.Clear();
			}
		}
	}
}
