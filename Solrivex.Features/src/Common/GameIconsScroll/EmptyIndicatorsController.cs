/*
 * Implements the indicators interface with no visible effect: creating and updating indicators do
 * nothing, and the click event starts with an empty handler, so raising it needs no null check.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Point = Pulse.Point;
using Rectangle = Pulse.Rectangle;
using Size = Pulse.Size;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class EmptyIndicatorsController : IIndicatorsController
    {
        public void CreateIndicatorsIfNeeded(int pageCount)
        {
        }

        public void UpdateIndicators(int currentPage)
        {
        }

        public bool PageIndicatorsCentered { get; set; }

        public event Action<int> IndicatorClicked = a => { };
    }
}
