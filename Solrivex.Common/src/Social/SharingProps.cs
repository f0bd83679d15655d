/*
 * Builds setting key names from one base key by adding a fixed suffix for each field. For example,
 * base "share.win" gives Image "share.win.image" and GiftCount "share.win.giftCount". All values
 * are fixed when the object is constructed.
 */
namespace Solrivex.Common.Social
{
    /// <summary>
    /// Holds the required properties required for web-activity. Provides full keys by base value.
    /// </summary>
    public class SharingProps
    {
        public SharingProps(string baseKey)
        {
            this.BaseKey = baseKey;
            this.Image = baseKey + ".image";
            this.Title = baseKey + ".title";
            this.Description = baseKey + ".description";
            this.Caption = baseKey + ".caption";
            this.GiftCount = baseKey + ".giftCount";
        }

        public string BaseKey { get; private set; }

        public string Image { get; private set; }

        public string Title { get; private set; }

        public string Description { get; private set; }
        public string Caption { get; private set; }
        public string GiftCount { get; private set; }
    }
}
