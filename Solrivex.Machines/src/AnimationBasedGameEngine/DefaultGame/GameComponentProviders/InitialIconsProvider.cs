/*
 * Generates the icons shown before the first spin and records them per group for the init
 * response. GetInitialIcons uses one of two sources, then deals the result round-robin into one
 * list per group. With repeats allowed, icons are drawn from no-win reel strips under optional
 * per-icon limits by GetIcons, which subclasses can override. Otherwise it takes a shuffled set of
 * distinct static ids.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Solrivex.Machines.Extentions;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class InitialIconsProvider : GameComponentProvider, IInitialIconsProvider, IInitResponsable
    {
        protected const int MaxIconGenerateAttempts = 100;

        protected readonly IIconModel _iconModel;
        protected readonly bool _allowRepeatedIcons;
        protected readonly ServiceContainer _container;
        protected readonly List<List<int>> _initResponse;
        /// <summary>
        /// Allowed count per icon id among the generated icons; unlisted ids and a null map are
        /// unlimited.
        /// </summary>
        protected readonly Dictionary<int, int> _iconLimits;

        protected readonly Random _random = new Random();

        public InitialIconsProvider(ServiceContainer container, bool allowRepeatedIcons, Dictionary<int, int> iconLimits = null)
            : base(container)
        {
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _allowRepeatedIcons = allowRepeatedIcons;
            _initResponse = new List<List<int>>();
            _container = container;
            _iconLimits = iconLimits;
        }

        public List<List<int>> InitResponse { get { return _initResponse; } }

        public int[] GetInitialIcons(uint iconsCount)
        {
            var initialIcons = _allowRepeatedIcons ? GetIcons(iconsCount) : GetNotRepeatedIcons(iconsCount);

            var groupsCount = (int)_container.GetService<reelengine.pcl.ISlotGame>().GameParams.GroupsCount;

            // Adds groupsCount empty lists to _initResponse, which nothing here clears.
            for (var i = 0; i < groupsCount; i++)
            {
                _initResponse.Add(new List<int>());
            }

            for (var i = 0; i < initialIcons.Length; i++)
            {
                // Icons are dealt round-robin: with 6 icons and 3 groups, group 0 gets icons 0 and
                // 3, and group 1 gets icons 1 and 4.
                var index = i % groupsCount;
                _initResponse[index].Add(initialIcons[i]);
            }

            return initialIcons;
        }

        protected virtual int[] GetIcons(uint iconsCount)
        {
            // The cast throws unless the registered game parameters are AnimationBasedGameParams.
            var gameParams = (AnimationBasedGameParams)Container.GetService<reelengine.pcl.src.GameComponents.IGameParams>();
            var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;

            var noWinReels = gameConfig.StaticConfig.NoWinReels ?? gameConfig.StaticConfig.SpinedReels;
            var maxIconsPerGroup = (int)gameParams.MaxIconsPerGroup;
            var initialIcons = new int[iconsCount];
            for (var i = 0; i < iconsCount; i++)
            {
                // Consecutive runs of MaxIconsPerGroup icons share a strip: with 3 per group,
                // icons 0 to 2 come from reel 0 and icons 3 to 5 from reel 1.
                var reelId = i / gameParams.MaxIconsPerGroup;
                var reel = noWinReels[reelId];
                var iconGenerateAttempts = 0;
                // Up to 99 draws per icon; after that the last draw stays even if it broke a rule.
                while ((++iconGenerateAttempts) < MaxIconGenerateAttempts)
                {
                    initialIcons[i] = reel[_random.Next(0, reel.Length - maxIconsPerGroup)];
                    if(!_iconModel.HasStaticIcon(initialIcons[i]))
                    {
                        continue;
                    }

                    if (_iconLimits != null && _iconLimits.ContainsKey(initialIcons[i]))
                    {
                        // Only earlier icons are counted, so an icon limited to 2 is rejected once
                        // two copies already precede it.
                        if (initialIcons.Take(i).Where(icon => icon == initialIcons[i]).Count() >= _iconLimits[initialIcons[i]])
                            continue;
                    }
                    break;
                }
            }
            return initialIcons;
        }

        protected int[] GetNotRepeatedIcons(uint iconsCount)
        {
            // Range takes a start and a count, so candidate ids run from MinStaticIconId to
            // MinStaticIconId + MaxStaticIconId - 1, filtered to those with a static icon.
            var range = Enumerable.Range(_iconModel.MinStaticIconId, _iconModel.MaxStaticIconId).Where((i) => _iconModel.HasStaticIcon(i)).ToArray();
            return range.ShuffleArray().Take((int)iconsCount).ToArray();
        }
    }
}
