/*
 * Builds the starting reel strips for a reels game. For each reel it picks a random window from
 * the configured spun reels, retrying until the window passes per-screen icon limits and a
 * no-shared-icon check against neighbouring reels. It then overwrites the visible rows with the
 * current response's ViewReels when those are present. The result is stored in _init, and
 * InitResponse exposes only its visible rows.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Iric = ReelEngine.GameComponentsProviders.IInitialReelsProvider;

namespace Solrivex.Machines.Slots
{
	public class ResponseInitialReelsProvider : GameComponentProvider, Iric, IInitResponsable
	{
		/// <summary>
		/// Drops _additionalLinesUp entries from the top and _additionalLinesBottom from the bottom
		/// of each reel. With one extra line each way and a five-entry reel, only indices 1 to 3
		/// are returned. Returns null until GetInitialReels has filled _init.
		/// </summary>
		public List<List<int>> InitResponse
		{
			get
			{
				List<List<int>> result = null;
				if (_init != null && _init.Length > 0)
				{
					result = new List<List<int>>();
					for (int reelIdx = 0; reelIdx < _init.Length; reelIdx++)
					{
						result.Add(new List<int>());
						for (int iconIdx = _additionalLinesUp; iconIdx < _init[reelIdx].Length - _additionalLinesBottom; iconIdx++)
						{
							result[reelIdx].Add(_init[reelIdx][iconIdx]);
						}
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Maps icon id to the most windows allowed on screen; it is null when no limits were
		/// passed.
		/// </summary>
		private Dictionary<int, int> _iconLimits = null;
		public ResponseInitialReelsProvider(ServiceContainer c, Dictionary<int, int> iconLimits = null) : base(c)
		{
			_iconLimits = iconLimits;
		}
		
		private int[][] _init;
		private int _additionalLinesUp;
		private int _additionalLinesBottom;

		public int[][] GetInitialReels(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
		{
			var config = Container.GetService<IGameConfigProvider>().GameConfig;
			var reels = config.StaticConfig.SpinedReels;

			var additionalLines = (int)internalReelsConfig.AdditionalLines;
			var totalLines = (int)linesCount + additionalLines;

			_additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
			_additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;

			// iconCount starts every limited icon at 0 and counts accepted windows across all reels,
			// so limits apply to the whole screen, not per reel; each candidate starts from it.
			var iconCount = _iconLimits?.ToDictionary(i => i.Key, i => 0);

			// Each reel's window holds linesCount visible rows plus AdditionalLines extra rows.
			_init = new int[reelsCount][];

			for (var r = 0; r < reelsCount; r++)
			{
				var reel = reels[r];
				var result = new int[totalLines];
				var trySettingReel = 0;

				// The pre-increment means 99 attempts at most. If every attempt is rejected,
				// result keeps the last candidate, or zeros if no start position ever passed the
				// check below.
				while (++trySettingReel < MaxReelGenerateAttempts)
				{
					// The upper bound is exclusive, so a window of totalLines always fits inside
					// the reel. For a 30-entry reel and 5 lines, pos falls in 0 to 24.
					var pos = _rnd.Next(0, reel.Length - totalLines);
					if (reel[pos] > 99)
					{
						continue;
					}

					result = reel.Skip(pos).Take(totalLines).ToArray();
					if ( _iconLimits != null)
					{
						// Limits are checked on a copy, so a rejected candidate leaves the shared
						// counts untouched.
						var tempLimits = iconCount.ToDictionary(l => l.Key, l => l.Value);
						for (var i = 0; i < result.Length; i++)
						{
							var currentIconId = result[i];
							if (tempLimits.ContainsKey(currentIconId))
							{
								tempLimits[currentIconId]++;
							}

							// When an icon pushes its count over the limit, it is replaced. The
							// replacement is the first reel icon of 99 or less that is not at its
							// limit. On the second reel it must also not be on the first reel, and
							// on the last reel not on the one before it. If none qualifies, the
							// first icon of 99 or less is used.
							if (_iconLimits.ContainsKey(currentIconId) && tempLimits.ContainsKey(currentIconId) &&
							    _iconLimits[currentIconId] < tempLimits[currentIconId])
							{
								var forbidenIcons = _iconLimits.Where(il => tempLimits[il.Key] >= il.Value).Select(il => il.Key).ToList();
								if (r == 1)
								{
									forbidenIcons.AddRange(_init[0]);
								}
								if (r == reelsCount - 1)
								{
									forbidenIcons.AddRange(_init[reelsCount-2]);
								}
								
								result[i] = reel.Any(icon => icon <= 99 && !forbidenIcons.Contains(icon)) ?
									reel.FirstOrDefault(icon => icon <= 99 && !forbidenIcons.Contains(icon)) :
									reel.FirstOrDefault(icon => icon <= 99);

								if (tempLimits.ContainsKey(result[i]))
								{
									tempLimits[result[i]]++;
								}
							}
						}
					}

					// Ids above 100 are compared by id/100, so 305 counts as 3. Only the visible
					// rows are kept for the neighbour check.
					var visableIcons = result.Select(iconId =>
						iconId > 100 ? iconId / 100 : iconId).Skip(_additionalLinesUp).Take((int) linesCount).ToArray();
					// The second reel may not share a visible icon with the first, and the last
					// may not share one with the reel before it. Any overlap discards the
					// candidate.
					if ((r == 1 && _init[0].Select(iconId => iconId > 100 ? iconId / 100 : iconId).Skip(_additionalLinesUp).Take((int) linesCount)
						     .Intersect(visableIcons).Any()) || (r == reelsCount-1 && _init[reelsCount-2].Select(iconId => iconId > 100 ? iconId / 100 : iconId).Skip(_additionalLinesUp).Take((int) linesCount)
						     .Intersect(visableIcons).Any()))
					{
						continue;
					}
					
					// Counts are committed only for the accepted window, including its extra rows.
					foreach (var iconId in result)
					{
						if (iconCount != null && iconCount.ContainsKey(iconId))
						{
							var box = iconCount;
							box[iconId]++;
						}
					}

					break;
				}

				_init[r] = result;
			}
			
			// ViewReels holds visible rows only, hence the offset by _additionalLinesUp. Only the
			// extra rows keep their random icons.
			var response = Container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
			if (response.ViewReels != null)
			{
				for (int r = 0; r < _init.Length; r++)
				{
					for (int pos = _additionalLinesUp; pos < _init[r].Length - _additionalLinesBottom; pos++)
					{
						_init[r][pos] = response.ViewReels[r][pos - _additionalLinesUp];
					}
				}
			}
			

			return _init;
		}

		/// <summary>
		/// A fake response uses the same generation path as a real one.
		/// </summary>
		public int[][] GetInitialReelsForFakeResponse(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
		{
			return GetInitialReels(reelsCount, linesCount, internalReelsConfig);
		}

		/// <summary>
		/// Spun reels are passed through unchanged.
		/// </summary>
		public int[][] GetSpinedReels(int[][] spinedReels)
		{
			return spinedReels;
		}

		/// <summary>
		/// One shared generator, so windows differ across calls and instances.
		/// </summary>
		private static readonly System.Random _rnd = new System.Random();
		private const int MaxReelGenerateAttempts = 100;
	}
}
