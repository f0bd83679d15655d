/*
 * Fixed set of supported screen shapes, each pairing an AspectType with its width-to-height value;
 * for example, 16X9 is about 1.778.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.View
{
    public class AspectRatio
    {
        /// <summary>
        /// Lookup table behind every instance; the constructor throws KeyNotFoundException for any
        /// type not listed here, such as Undefined.
        /// </summary>
        private static readonly Dictionary<AspectType, float> AspectRatios = new Dictionary<AspectType, float>
        { 
            { AspectType.Ratio4X3, 4.0f/3.0f },
            { AspectType.Ratio3X2, 3.0f/2.0f },
            { AspectType.Ratio5X3, 5.0f/3.0f },
            { AspectType.Ratio16X9, 16.0f/9.0f }
        };

        public static readonly AspectRatio Aspect4X3 = new AspectRatio(AspectType.Ratio4X3);
        public static readonly AspectRatio Aspect3X2 = new AspectRatio(AspectType.Ratio3X2);
        public static readonly AspectRatio Aspect5X3 = new AspectRatio(AspectType.Ratio5X3);
        public static readonly AspectRatio Aspect16X9 = new AspectRatio(AspectType.Ratio16X9);

        /// <summary>
        /// Listed narrowest first (1.333, 1.5, 1.667, 1.778); DisplayConfiguration sorts them again
        /// by preference.
        /// </summary>
        public static readonly AspectRatio[] All = new[]
        {
            Aspect4X3,
            Aspect3X2,
            Aspect5X3,
            Aspect16X9
        };

        public AspectRatio(AspectType type)
        {
            Type = type;
            Ratio = AspectRatios[type];
        }

        public AspectType Type { get; private set; }
        public float Ratio { get; private set; }

        public override string ToString()
        {
            return string.Format("AspectRatio [{0} = {1}]", Type, Ratio);
        }
    }
}
