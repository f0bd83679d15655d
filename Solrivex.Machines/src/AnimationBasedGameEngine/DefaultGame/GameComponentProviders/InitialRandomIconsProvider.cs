/*
 * Produces the icons shown before the first spin and records them per group for the init response.
 * With repeats allowed, each icon is an independent random static id, subject to optional per-icon
 * limits. Otherwise distinct static ids are shuffled and the first iconsCount are taken. The
 * result is dealt round-robin into one list per group.
 */
using System;
using System.Linq;
using Solrivex.Machines.Extentions;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Pulse;
using reelengine.pcl.src.GameComponents;
using System.Collections.Generic;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class InitialRandomIconsProvider : GameComponentProvider, IInitialIconsProvider, IInitResponsable
    {
        private const int MaxIconGenerateAttempts = 100;

        private readonly IIconModel _iconModel;
        private readonly bool _allowRepeatedIcons;
        private readonly ServiceContainer _container;
        private readonly List<List<int>> _initResponse;
        private readonly Dictionary<int, int> _iconLimits;

        private readonly Random _random = new Random();

        public InitialRandomIconsProvider(ServiceContainer container, bool allowRepeatedIcons, Dictionary<int, int> iconLimits = null) : base(container)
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

			for (var i = 0; i < groupsCount; i++)
			{
				_initResponse.Add(new List<int>());
			}

			for (var i = 0; i < initialIcons.Length; i++)
			{
				// Icon i goes to group i % groupsCount, so icon 4 of 3 groups lands in group 1;
				// the lists are appended to _initResponse, which is never cleared here.
				var index = i % groupsCount;
				_initResponse[index].Add(initialIcons[i]);
			}

			return initialIcons;
        }

        private int[] GetIcons(uint iconsCount)
        {
            var initialIcons = new int[iconsCount];
            for (var i = 0; i < iconsCount; i++)
            {
                var iconGenerateAttempts = 0;
                // At most 99 draws; when they run out, the last drawn id stays even if it failed a
                // check.
                while ((++iconGenerateAttempts) < MaxIconGenerateAttempts)
                {
                    // Next excludes its upper bound, so MaxStaticIconId itself is never drawn, and
                    // ids without a static icon are redrawn.
                    initialIcons[i] = _random.Next(_iconModel.MinStaticIconId, _iconModel.MaxStaticIconId);
                    if(!_iconModel.HasStaticIcon(initialIcons[i]))
                    {
                        continue;
                    }

                    if (_iconLimits != null && _iconLimits.ContainsKey(initialIcons[i]))
                    {
                        // Rejects the draw when the icons already placed before position i hold as
                        // many copies as the limit allows.
                        if (initialIcons.Take(i).Count(icon => icon == initialIcons[i]) >= _iconLimits[initialIcons[i]])
                            continue;
                    }
                    break;
                }
            }
            return initialIcons;
        }

        private int[] GetNotRepeatedIcons(uint iconsCount)
        {
            // Enumerable.Range's second argument is a count, so ids span MinStaticIconId through
            // MinStaticIconId + MaxStaticIconId - 1 before the static-icon filter.
            var range = Enumerable.Range(_iconModel.MinStaticIconId, _iconModel.MaxStaticIconId).Where((i) => _iconModel.HasStaticIcon(i)).ToArray();

            return range.ShuffleArray().Take((int)iconsCount).ToArray();
        }
    }

}
