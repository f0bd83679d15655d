using System;

namespace Solrivex.Shared.Utils
{
    /// <summary>
    /// The text that stands for an enum value on the wire, in analytics and in property keys;
    /// EnumEx reads it back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    /// <summary>
    /// Other names of an enum value, such as scene or item names; EnumEx.GetLabels reads them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LabelAttribute : Attribute
    {
        public LabelAttribute(params string[] labels)
        {
            Labels = labels;
        }

        public string[] Labels { get; private set; }
    }
}
