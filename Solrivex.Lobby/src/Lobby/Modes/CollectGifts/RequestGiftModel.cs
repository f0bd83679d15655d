/*
 * Gift feed entry for a gift request, keyed by a social id. Its display name is fixed at
 * construction: the given name, the user's Name, or "Unknown user" when only the id is known.
 * SocialId returns the inherited Id.
 */
namespace Solrivex.Lobby.Lobby.Modes.CollectGifts
{
    using Network.Api.Common.Dto;

    public class RequestGiftModel : GiftFeedModelBase
    {
        private readonly string _name;

        public RequestGiftModel(string socialId)
            : this(socialId, "Unknown user")
        {
        }

        /// <summary>
        /// Reads user.Name while chaining constructors, so a null user throws a
        /// NullReferenceException.
        /// </summary>
        public RequestGiftModel(string socialId, User user)
            : this (socialId, user.Name)
        {
            User = user;
        }

        public RequestGiftModel(string socialId, string name)
            : base(socialId)
        {
            _name = name;
        }
        
        /// <summary>
        /// Only the User constructor sets this. Name does not change if User is replaced later.
        /// </summary>
        public User User { get; set; }

        public override string Name
        {
            get
            {
                return _name;
            }
        }

        public override string SocialId
        {
            get
            {
                return Id;
            }
        }
    }
}
