/*
 * Shows the running tumble win and its multiplier in the scene's "tumbleWin" text node. Assigning
 * Value or Mult stores the previous value and calls Redraw. Redraw clears the text when the win is
 * below 0.1. Otherwise it counts the win from the old to the new amount when it moved by more than
 * 0.1, and failing that animates or redraws a changed multiplier; each animation runs for
 * UpdateTime on its own ActionActivator. FormatAll builds the displayed "value X mult" string
 * padded to a fixed length. GetStartOfMult and GetCenterOfMult rebuild that string and measure it
 * with a private TextBlock to find where the multiplier sits horizontally, assuming the text is
 * centred in the node.
 */
using System;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Text;
using reelengine.pcl;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class Game178TumbleWin
    {
		/// <summary>
		/// Character length FormatAll pads to when a multiplier is shown, so the text keeps a
		/// steady width as digits change.
		/// </summary>
		private const int TargetTextLength = 28;

        private readonly bool _interpolateMultiplier;
        private readonly bool _interpolateWin;
        /// <summary>
        /// Separate text block sharing the node's render context, used only to measure strings
        /// without touching the displayed text.
        /// </summary>
        private TextBlock _measuringTextBlock;


        private double _win;
        /// <summary>
        /// Win the next count-up starts from; an interpolation sets it to its target as its first
        /// step.
        /// </summary>
        private double _prevWin;
        
        private int _prevMultValue;
        private const int _defaultMultValue = 0;
        private int _mult = 0;
        public readonly MultilineTextRendererNode TextNode;
        private readonly ActionActivator _valueActivator;
        private readonly ActionActivator _multActivator;
        /// <summary>
        /// Width of the node's text bounds, captured once in the constructor and used to centre the
        /// measured text.
        /// </summary>
        private readonly int _textNodeWidth;

        public Node Holder { get; }

        /// <summary>
        /// With _win at 0, Redraw takes its below-0.1 branch, stopping both animations and clearing
        /// the text. UpdateTime is 0 from construction until Reset or the setter assigns it.
        /// </summary>
        public void Reset()
        {
            _win = 0;
            _mult = 0;
            UpdateTime = 500;            
            Redraw();
        }

        public Game178TumbleWin(ServiceContainer serviceContainer, bool interpolateWin = true, bool interpolateMultiplier = false)
        {
            _interpolateWin = interpolateWin;
            _interpolateMultiplier = interpolateMultiplier;

            var node = serviceContainer.GetService<ISlotGame>().GameNode;
            Holder = node.FindById("tumbleWinHolder");
            TextNode = node.FindById<MultilineBitmapTextNode>("tumbleWin");
            _valueActivator = new ActionActivator(node.Game);
            _multActivator = new ActionActivator(node.Game);
            _measuringTextBlock = new TextBlock(new WrapTextFormater(), new StringTokenizer(), TextNode.RenderContext);
            _textNodeWidth = TextNode.TextRenderer.TextBounds.Width;
            Redraw();
        }

        public int UpdateTime { get; set; }

        public double Value
        {
            get { return _win; }
            set
            {
                // The old win is kept before overwriting so Redraw can compare the two and choose
                // the range to interpolate.
                _prevWin = _win;
                _win = value;
				Redraw();
            }
        }

        public int Mult
        {
            get { return _mult; }
            set
            {
				// The old multiplier is kept so Redraw can tell whether the multiplier changed and
				// animate from it.
				_prevMultValue = _mult;
				_mult = value;
				Redraw();
            }
        }

		/// <summary>
		/// Measures with the node's own stretch mode and direction so widths match what the node
		/// renders.
		/// </summary>
		private int GetTextWidth(string text)
		{
			_measuringTextBlock.Text = text;
			TextBlockRenderParameters textBlockRenderParameters =
				_measuringTextBlock.GetRenderParameters(TextNode.TextRenderer.StretchMode, TextNode.TextRenderer.StretchDirection);
            int width = textBlockRenderParameters.Bounds.Width;
            return width;
		}

		/// <summary>
		/// Rebuilds the displayed string, takes everything before the trailing multiplier digits,
		/// and adds that prefix's width to the centring offset. For a 28-character text with
		/// multiplier "12", the prefix is the first 26 characters. The y coordinate is always 0.
		/// </summary>
		public Vector2D GetStartOfMult(int mult, double value)
		{
            var formatedMult = FormatMultiplier(mult);
            var formatedText = FormatAll(value, mult);
            int textStartOffset = GetTextStartOffset(formatedText);
            // For multipliers 0 and 1 the formatted multiplier is empty, so the prefix is the
            // whole text and the point lands at its end.
            int offset = formatedText.Length - formatedMult.Length;
            var part = formatedText.Substring(0,offset);
            int partWidth = GetTextWidth(part);
            return new Vector2D(textStartOffset + partWidth, 0);
		}
        
        /// <summary>
        /// Assumes the text is centred: a node 400 wide with text 300 wide gives an offset of 50,
        /// and text wider than the node gives a negative offset.
        /// </summary>
        public int GetTextStartOffset(string fullText)
        {
            var fullWidth = GetTextWidth(fullText);
            return (_textNodeWidth - fullWidth) / 2;
        }

        /// <summary>
        /// Measures the prefix before the multiplier, then adds half of the full text's width minus
        /// the prefix width, which is the midpoint of the trailing multiplier segment.
        /// </summary>
        public Vector2D GetCenterOfMult(int mult, double value)
        {
            var formattedMult = FormatMultiplier(mult);
            var formatedText = FormatAll(value, mult);
            int textStartOffset = GetTextStartOffset(formatedText);
            int offset = formatedText.Length - formattedMult.Length;
            var part = formatedText.Substring(0, offset);
            int partWidth = GetTextWidth(part);
            int multWidth = GetTextWidth(formatedText);
            int devidend = (multWidth - partWidth) / 2;
            return new Vector2D(textStartOffset + partWidth + devidend, 0);
        }

        /// <summary>
        /// 0 and 1 both produce no multiplier text, so the display never shows "X 1".
        /// </summary>
        private string FormatMultiplier(int mult)
        {
            switch (mult)
            {
                case 1:
                case 0:
                    return "";
                default:
                    return mult.ToString();
            }
        }

        /// <summary>
        /// With a multiplier shown, spaces fill the text to TargetTextLength around " X ". An
        /// 8-character value with multiplier "5" is 12 characters long, so it gets 8 spaces before
        /// " X " and 8 after. An odd spare count such as 15 puts the extra space before. A negative
        /// spare count retries with that many fewer value digits, so -2 turns 9 digits into 7.
        /// </summary>
        private string FormatAll(double value, int mult, int valueNumDigits = 9)
        {
            // Multiplier 0 returns the bare value; multiplier 1 also returns it unpadded through
            // the empty-multiplier check below.
            if (mult == 0)
            {
                return FormatValue(value, valueNumDigits);
            }
            var formatedValue = FormatValue(value, valueNumDigits);
            var sep = " X ";
            string formatedMult = FormatMultiplier(mult);            
            if (string.IsNullOrEmpty(formatedMult))
            {
                return formatedValue;
            }
            var resultLength = formatedValue.Length + sep.Length + formatedMult.Length;
            var spacesCount = TargetTextLength - resultLength;
            if (spacesCount == 0)
            {
                return formatedValue + sep + formatedMult;
            }
            if (spacesCount < 0)
            {
                return FormatAll(value, mult, valueNumDigits + spacesCount);                
            }
           var modulus = spacesCount % 2;
            var leadingSpaces = new string(' ',spacesCount/2+modulus);
            var trailingSpaces = new string(' ', spacesCount / 2);
            return formatedValue + leadingSpaces + sep + trailingSpaces + formatedMult;
        }
        

        /// <summary>
        /// Writes straight to the node, with no animation; every animation frame ends up here too.
        /// </summary>
        private void DrawText(double value, int mult)
        {
            TextNode.Text = FormatAll(value, mult);
        }

        /// <summary>
        /// FormatAll passes its own digit count (9 by default), so this default of 7 applies only
        /// to other callers.
        /// </summary>
        private string FormatValue(double value, int numDigits = 7)
        {
            return NumberFormatter.FormatValueShortDown(value, numDigits, false);
        }
        
        /// <summary>
        /// Restarts any running multiplier animation. The sequence first marks the target as the
        /// previous multiplier, so a Redraw during the animation sees no change unless Mult changes
        /// again. It then steps integer multipliers from the old value to the new one over
        /// UpdateTime, redrawing with the current win, and finally stops its activator.
        /// </summary>
        private void InterpolateMult(int from, int to)
        {
            _multActivator.Stop();
            var interp = new InterpolateIntervalAction<int>().WithParameters(
                UpdateTime,
                from,
                to,
                MathHelper.LinearInterpolation,
                current => DrawText(_win, current));

            var sequenceAction = new SequenceIntervalAction(
                new FuncIntervalAction(() => _prevMultValue = to),
                interp,
                new FuncIntervalAction(_multActivator.Stop));
            _multActivator.Action = sequenceAction;
            _multActivator.Start();
        }

        /// <summary>
        /// Counts the win linearly from the old value to the new one over UpdateTime, so going from
        /// 10 to 30 shows 15 at a quarter of the way. Each frame uses the current multiplier.
        /// </summary>
        private void InterpolateValue(double from, double to)
        {
            _valueActivator.Stop();
            var interp = new InterpolateIntervalAction<double>().WithParameters(
                UpdateTime,
                from,
                to,
                (value1, value2, amount) => value1 + (value2 - value1) * amount,
                current => DrawText(current, _mult));

            // Setting _prevWin to the target up front means a Mult change during the count-up
            // falls through to the multiplier branch of Redraw instead of restarting the win
            // animation.
            var sequenceAction = new SequenceIntervalAction(
                new FuncIntervalAction(() => _prevWin = to),
                interp,
                new FuncIntervalAction(_valueActivator.Stop));
            _valueActivator.Action = sequenceAction;
            _valueActivator.Start();
        }

        private void Redraw()
        {
            // Wins under 0.1 count as no win: both animations are stopped before the text is
            // cleared, so no pending frame can write it back.
            if (_win < 0.1)
            {
                _valueActivator.Stop();
                _multActivator.Stop();
                TextNode.Text = "";
                return;
            }


            // A win change takes priority; the multiplier is then drawn at its current value
            // inside the win animation rather than animated separately.
            if (Math.Abs(_prevWin - _win) > 0.1)
            {
                if (_interpolateWin)
                {
                    InterpolateValue(_prevWin, _win);
                }
                else
                {
                    DrawText(_win, _mult);
                }
                return;
            }
            // Neither value changed, for example the same Value assigned twice, so the current
            // text is left as it is.
            if (_prevMultValue == _mult)
            {
                return;
            }
            if (_interpolateMultiplier)
            {
                InterpolateMult(_prevMultValue, _mult);
            }
            else
            {
                DrawText(_win, _mult);
            }
        }
    }
}
