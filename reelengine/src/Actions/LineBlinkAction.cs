/*
 * Blinks all lines of a lines node by chaining alpha fades of a given duration each, with count
 * and timing taken from a spin config or passed directly; Build creates the chain when the action
 * begins.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;

namespace ReelEngine.Actions
{
	public class LineBlinkAction : BuildAction
	{
		private readonly ILinesNode _linesNode;
		private int _blinkIterations;
		private int _blinkDuration;

		public LineBlinkAction(ILinesNode linesNode, ISpinConfig spinConfig)
		{
			_linesNode = linesNode;
			_blinkIterations = spinConfig.BlinkIterations;
			_blinkDuration = spinConfig.BlinkDuration;
		}

		public LineBlinkAction(ILinesNode linesNode, int blinkDuration, int blinkIterations = 1)
		{
			_linesNode = linesNode;
			_blinkIterations = blinkIterations;
			_blinkDuration = blinkDuration;
		}

		protected override AbstractAction Build()
		{
			AbstractAction action = FadeAlpha(255, 0);

			// An even count is raised to the next odd one so the chain, which starts with a fade
			// out and alternates, always ends transparent; 2 becomes 3: out, in, out.
			if (_blinkIterations % 2 == 0)
			{
				_blinkIterations++;
			}

			for (int i = 0; i < _blinkIterations - 1; i++)
			{
				if (i % 2 == 0)
				{
					action = new SequenceAction(action, FadeAlpha(0, 255));
				}
				else
				{
					action = new SequenceAction(action, FadeAlpha(255, 0));
				}
			}

			return action;
		}

		private void OnAlphaChange(byte alpha)
		{
			for (int i = 0; i < _linesNode.Length; i++)
			{
				var line = _linesNode.Get(i);
				var color = line.Color;
				// Keeps each line's RGB and replaces only its alpha.
				line.Color = new Color(color.R, color.G, color.B, alpha);
			}
		}

		private AbstractIntervalAction FadeAlpha(byte start, byte end)
		{
			// Linear blend cast to byte; halfway from 255 to 0 gives 255 - 127.5, truncated to
			// 127.
			return new InterpolateIntervalAction<byte>().WithParameters(
				_blinkDuration,
				start, end,
				(v1, v2, amount) => (byte)(v1 + (v2 - v1) * amount),
				OnAlphaChange);
		}
	}
}
