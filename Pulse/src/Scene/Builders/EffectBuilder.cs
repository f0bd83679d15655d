/*
 * Turns effect interface names from scene data into a list of interface types and asks the effect
 * registrator to build an effect from that list. Names missing from the static table are skipped
 * without error. The list keeps the input order, including repeats.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Graphics;

namespace Pulse.Scene.Builders
{
	public class EffectBuilder
	{

		readonly EffectRegistrator _effectRegistrator;

		public EffectBuilder(EffectRegistrator effectRegistrator)
		{
			_effectRegistrator = effectRegistrator;
		}

		readonly static Dictionary<string, Type> EffectInterfaceTypes = CreateEffectTypes();

		static Dictionary<string, Type> CreateEffectTypes()
		{
			var types = new Dictionary<string, Type>();
			types.Add("Brightness", typeof(IBrightness));
			types.Add("ColorModulation", typeof(IColorModulation));
			types.Add("Contrast", typeof(IContrast));
			types.Add("Hue", typeof(IHue));
			types.Add("Mask", typeof(IMask));
			types.Add("Saturation", typeof(ISaturation));
			types.Add("YUVConversion", typeof(IYuvConversion));
			types.Add("ColorOffset", typeof(IColorOffset));
			return types;
		}

		public Effect BuildEffect(string[] interfaces)
		{
			var list = new List<Type>();
			foreach (var item in interfaces)
			{
				Type effectType;
				// On a miss TryGetValue leaves effectType null, so the null check drops unknown
				// names; for example {"Hue", "Blur", "Mask"} yields [IHue, IMask].
				EffectInterfaceTypes.TryGetValue(item, out effectType);
				if (effectType != null)
				{
					list.Add(effectType);
				}
			}
			return _effectRegistrator.CreateEffect(list);
		}
	}
}
