/*
 * Supplies the icon id for each reel position while reels spin and stop, adding a colour offset on
 * top of the base enumerator. Win-line icons come first and unchanged, then mapped icons, then
 * feature-reel icons, then spun icons, with 0 as the fallback. The offset is picked on each call
 * from the current response's special symbol groups or from BgColor. It is frozen from the
 * begin-free-spins popup until the end-free-spins popup by the ChangeReels flag that the
 * constructor's handlers toggle.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
	public class Game197LongStoppingIconEnumerator : LongStoppingIconEnumerator
	{
		/// <summary>
		/// Maps a colour index to the offset added to ordinary icon ids. Only keys 0 to 2 exist, so
		/// any other index read from the response or from BgColor throws KeyNotFoundException.
		/// </summary>
		private Dictionary<int, int> _iconTypes = new Dictionary<int, int>
		{
			{ 0, 40 },
			{ 1, 60 },
			{ 2, 80 },
		};

		private bool ChangeReels = true;
		/// <summary>
		/// Colour index used when no matching special symbol group applies; a negative value means
		/// no offset.
		/// </summary>
		public int BgColor = -1;
		
		public Game197LongStoppingIconEnumerator(GameStateMachine<ISpinResponse> gameStateMachine, uint reelCount, uint lineCount, List<IconDescr> longIcons, List<int> iconIds, int replaceId = 6, Dictionary<int, List<int>> customLineSet = null)
			: base(gameStateMachine, reelCount, lineCount, longIcons, iconIds, replaceId, customLineSet)
		{
			_gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
			{
				ChangeReels = false;
			};
			_gameStateMachine.EndFreeSpinsPopup.Entered += () =>
			{
				ChangeReels = true;
			};
		}
		
		public override int GetNext(int reelIndex, uint enumerationIndex)
		{
			if (_spinedReels.Count <= 0) 
				return 0;
			// ActivePerks wins over ReelType, and both count only outside free spins or on the
			// spin whose free-spins event is "started". For example, an ActivePerks group with
			// FirstPosition 1 gives an offset of 60.
			int type = 0;
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ActivePerks") && ChangeReels && (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
				_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
			{
				var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ActivePerks");
				var pos = group.FirstPosition;

				type = _iconTypes[pos];
			}
			else if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReelType") && ChangeReels && (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
				_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
			{
				var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReelType");
				var val = group.CollectCount.Value;

				type = _iconTypes[val];
			}
			else if (BgColor >= 0)
			{
				type = _iconTypes[BgColor];
			}
			
			int v = TryGetWinIcon(reelIndex, enumerationIndex);
			//return value from win line 
			if (v != -1)
				return v;
			//return value from mapped icons
			if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out v))
			{
				// Mapped icons are replaced only while stopping or for empty slots (-1), never in
				// free respins named "freeRespin"; these replacements carry the offset.
				if ((IsStopping || v == -1) && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin"))
				{
					if ((v == -1 || !IsLong(v)) && ReplaceIdByReel != null && ReplaceIdByReel.Count > reelIndex && ReplaceIdByReel[reelIndex] != -1)
					{
						return ReplaceIdByReel[reelIndex] + type;
					}

					if (v == -1 || !IsLong(v) && IconIds != null && IconIds.Contains(v) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)))
					{
						if (ReplaceId != -1)
						{
							return (ReplaceId <= 2 || ReplaceId >= 12) && ReplaceId != 13 ? ReplaceId + type : ReplaceId + type;
						}
					}
				}

				if (v != -1)
				{
					// Ids up to 2, and ids of 12 or more other than 13, keep their value; every
					// other id shifts by the offset. With offset 40, id 5 becomes 45, id 1 stays 1
					// and id 13 becomes 53.
					return (v <= 2 || v >= 12) && v != 13 ? v : v + type;
				}
			}

			// return reels feature values 
			if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
			{
				// Feature reels cycle through the feature strip, wrapping the index by the strip's
				// length.
				int i = (int)(enumerationIndex % _featureReel.Count);
				return _featureReel[i];
			}

			// return value for spinning reels
			v = TryGetSpinnedIcon(reelIndex, enumerationIndex);

			if (v != -1)
			{
				if (IsStopping && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin"))
				{
					// Replacement of spun icons while stopping applies only at the position one
					// after the first mapped win index or one before the last. Here
					// ReplaceIdByReel is returned without the offset.
					if ((v == -1 || !IsLong(v)) && ReplaceIdByReel != null && ReplaceIdByReel.Count > reelIndex && ReplaceIdByReel[reelIndex] != -1 &&
						(MappedWinIndex[reelIndex].First() == enumerationIndex - 1 ||
						 MappedWinIndex[reelIndex].Last() == enumerationIndex + 1))
					{
						return ReplaceIdByReel[reelIndex];
					}

					if (IconIds != null && IconIds.Contains(v) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)) &&
						(MappedWinIndex[reelIndex].First() == enumerationIndex - 1 ||
						 MappedWinIndex[reelIndex].Last() == enumerationIndex + 1))
					{
						if (ReplaceId != -1)
						{
							return (ReplaceId <= 2 || ReplaceId >= 12) && ReplaceId != 13 ? ReplaceId : ReplaceId + type;
						}
					}
				}

				 return (v <= 2 || v >= 12) && v != 13 ? v : v + type;
			}

			return 0;
		}
	}
}
