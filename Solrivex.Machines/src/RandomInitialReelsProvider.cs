/*
 * Fills every reel cell with a random static icon id from the icon model. It rejects ids the model
 * lacks, ids whose cap is zero or already reached, and, on visible rows of the second and last
 * reels, ids the adjacent reel already shows. Counts of every placed id live in an instance
 * dictionary that is not cleared here, so caps apply across all calls on one instance.
 * GetSpinedReels overwrites a given layout in place with random static ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots
{
    public class RandomInitialReelsProvider : GameComponentProvider, IInitialReelsProvider, IInitResponsable
    {
        private static readonly Random Random = new Random();
        private const int MaxIconGenerateAttempts = 100;

        private IIconModel _iconModel;
        private readonly Dictionary<int, int> _iconLimits;
        private readonly Dictionary<int, int> _generatedIcons = new Dictionary<int, int>();

        private int[][] _init;
        private int _additionalLinesUp;
        private int _additionalLinesBottom;

        public RandomInitialReelsProvider(ServiceContainer container, Dictionary<int, int> iconLimits = null) : base(container)
        {
            _iconLimits = iconLimits;
        }

        public int[][] GetInitialReels(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            // The icon model is resolved on first use and then reused.
            if (_iconModel == null) _iconModel = Container.GetService<IIconModelProvider>().IconModel;
            _init = new int[reelsCount][];
            int _additionalLines = (int)internalReelsConfig.AdditionalLines;
            _additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            _additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;
            for (int reel = 0; reel < reelsCount; reel++)
            {
                _init[reel] = new int[linesCount + _additionalLines];
                for (int line = 0; line < linesCount + _additionalLines; line++)
                {
                    int counter = 0;
                    // Each cell gets up to 99 draws. If all fail, the last drawn id stays in the
                    // cell, even a rejected one, and is still counted.
                    while (++counter < MaxIconGenerateAttempts)
                    {
                        // Next excludes its upper bound, so MaxStaticIconId itself is never drawn.
                        _init[reel][line] = Random.Next(_iconModel.MinStaticIconId, _iconModel.MaxStaticIconId);

                        if (!_iconModel.HasStaticIcon(_init[reel][line])) continue;
                        // A cap of 0 bars the id outright. Otherwise the id is refused once its
                        // count reaches the cap; for example, with a cap of 2, it is refused after
                        // two have been placed.
                        if (_iconLimits != null && _iconLimits.ContainsKey(_init[reel][line]) &&
                            (_iconLimits[_init[reel][line]] == 0 ||
                            (_generatedIcons.ContainsKey(_init[reel][line]) && !(_iconLimits[_init[reel][line]] > _generatedIcons[_init[reel][line]]))))
                            continue;
                        // Reel 0 is complete before reel 1 is filled. Reel 1 and the last reel
                        // compare raw ids against the visible rows of the reel beside them, and
                        // extra rows are exempt.
                        if (line >= _additionalLinesUp && line < _additionalLinesUp + linesCount &&
                            ((reel == 1 && _init[0].Skip(_additionalLinesUp).Take((int)linesCount).Contains(_init[reel][line])) ||
                             (reel == reelsCount - 1 &&
                              _init[reelsCount - 2].Skip(_additionalLinesUp).Take((int)linesCount).Contains(_init[reel][line]))))
                            continue;
                        break;
                    }
                    // Every placed id is counted, whether capped or not.
                    if (_generatedIcons.ContainsKey(_init[reel][line])) _generatedIcons[_init[reel][line]]++;
                    else _generatedIcons.Add(_init[reel][line], 1);
                }
                
            }
            return _init;
        }

        public int[][] GetInitialReelsForFakeResponse(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            return GetInitialReels(reelsCount, linesCount, internalReelsConfig);
        }

        /// <summary>
        /// Rows before _additionalLinesUp and the last _additionalLinesBottom rows are dropped. The
        /// result is null until a non-empty layout is stored.
        /// </summary>
        public List<List<int>> InitResponse
        {
            get
            {
                List<List<int>> result = null;
                if (_init != null && _init.Length != 0)
                {
                    result = new List<List<int>>();
                    for (int i = 0; i < _init.Length; i++)
                    {
                        result.Add(new List<int>());
                        for (int j = _additionalLinesUp; j < _init[i].Length - _additionalLinesBottom; j++)
                            result[i].Add(_init[i][j]);
                    }
                }
                return result;
            }
        }

        public int[][] GetSpinedReels(int[][] spinedReels)
        {
            if (_iconModel == null) _iconModel = Container.GetService<IIconModelProvider>().IconModel;

            for (int reel = 0; reel < spinedReels.Length; reel++)
            {
                for (int line = 0; line < spinedReels[reel].Length; line++)
                {
                    // There is no attempt limit here: drawing repeats until the model has the id.
                    do
                    {
                        spinedReels[reel][line] = Random.Next(_iconModel.MinStaticIconId, _iconModel.MaxStaticIconId);
                    } while(!_iconModel.HasStaticIcon(spinedReels[reel][line]));
                }
            }
            return spinedReels;
        }
    }
}
