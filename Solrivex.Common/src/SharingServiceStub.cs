/*
 * Sharing service that reports the platform as unsupported and does nothing when asked to share.
 */
namespace Solrivex.Common
{
    public class SharingServiceStub : ISharingService
    {
        public bool PlatformSupported => false;

        public void ShareViaWhatsUp(string message) { }
        public void ShareViaViber(string message) { }
        public void ShareViaTwiter(string message) { }
        public void ShareViaFacebook(string message) { }
        public void ShareViaMail(string message) { }
        public void ShareViaAddressBook(string message) { }
        public void ShareMore(string message, string link = null, string title = null, string description = null, string image = null) { }
        /// <summary>
        /// Returns false, as nothing is shared through this class.
        /// </summary>
        public bool NeedRemoveUrlScheme(string type)
        {
            return false;
        }
    }
}
