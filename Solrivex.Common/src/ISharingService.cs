namespace Solrivex.Common
{
	/// <summary>
	/// Provides a set of methods for sharing photo/text via Instagram/WhatsApp/Twitter using specific apps
	/// </summary>
	public interface ISharingService
	{
		/// <summary>
		/// Determines whether a specific sharing option is available on the current platform
		/// </summary>
		bool PlatformSupported { get; }

		/// <summary>
		/// The member names are used as written.
		/// </summary>
		void ShareViaWhatsUp(string message);

		void ShareViaViber(string message);

		void ShareViaTwiter(string message);

		void ShareViaFacebook(string message);

		void ShareViaMail(string message);

		void ShareViaAddressBook(string message);

		/// <summary>
		/// Opens dialog to select desired means of sharing and sets a text message)
		/// </summary>
		/// <param name="message">A message text</param>
		/// <param name="link">A link to be shared</param>
		/// <param name="title">Title to be shared</param>
		/// <param name="description">Description of the link</param>
		/// <param name="image">Url to picture</param>
		void ShareMore(string message, string link = null, string title = null, string description = null, string image = null);

		/// <summary>
		/// Tells whether the URL scheme should be removed from the shared text for the given type.
		/// </summary>
		bool NeedRemoveUrlScheme(string type);
	}
}
