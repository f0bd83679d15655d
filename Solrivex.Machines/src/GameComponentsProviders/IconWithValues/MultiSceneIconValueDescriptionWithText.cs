namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    /// <summary>
    /// A value description that carries display text instead of a number. The numeric value passed
    /// to the base is always 0.
    /// </summary>
    public class MultiSceneIconValueDescriptionWithText : MultiSceneIconValueDescription
    {
        /// <summary>
        /// Text that should be applied to the icon. Can be null.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Whether it has non-empty Text
        /// </summary>
        public bool HasText => !string.IsNullOrEmpty(Text);


        public MultiSceneIconValueDescriptionWithText(string valueTextNodeId = null, string text = null, int? positionOnReels = null, string state = null)
            : base(valueTextNodeId, 0, positionOnReels, state)
        {
            Text = text;
        }
    }
}
