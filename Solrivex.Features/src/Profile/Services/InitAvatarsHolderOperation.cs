/*
 * Batch operation that resets the custom avatar cache folder, fetches the user's local media from
 * the profile service, stores the response in the shared avatars holder and asks the resource
 * loader to load avatars by id, at most once per distinct location. The cache is reset before the
 * fetch, so a failed fetch still leaves an empty folder. Failures in either step are logged and
 * swallowed, so this operation does not throw for them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Features.Profile.Services
{
    public class InitAvatarsHolderOperation : BatchOperationBase
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(InitAvatarsHolderOperation));

        private readonly IProfileService _profileService;
        private readonly IUserAvatarsHolder _avatarsHolder;
        private readonly UI.ChooseAvatar.ICustomAvatarsResourceLoader _avatarsResourceLoader;
        private readonly ILocalFileSystem _localFileSystem;
        public InitAvatarsHolderOperation(IOperationContext context, IProfileService profileService, 
            IUserAvatarsHolder avatarsHolder,
            UI.ChooseAvatar.ICustomAvatarsResourceLoader avatarsResourceLoader,            
            ILocalFileSystem localFileSystem) : base(context)
        {
            _profileService = profileService;
            _avatarsHolder = avatarsHolder;
            _avatarsResourceLoader = avatarsResourceLoader;
            _localFileSystem = localFileSystem;
        }

        protected override async Task InternalExecute()
        {
            // clear cached images
            ClearCache();

            try
            {
                var avatars = await _profileService.GetLocalUserMedia();
                // The holder gets the full response, duplicates included; only the loading below
                // is deduplicated.
                _avatarsHolder.UpdateCollection(avatars);
                
                var uniquePackageAvatars = new List<UserLocalMediaDTO>();
                if (avatars.Media != null)
                {
                    foreach (var avatar in avatars.Media)
                    {
                        // Keeps the first entry per Location and skips later ones even if their
                        // ids differ, e.g. locations A, B, A keep the first A and B. The All scan
                        // runs once per entry, so cost grows quadratically with the media count.
                        if (uniquePackageAvatars.All(e => e.Location != avatar.Location))
                        {
                            uniquePackageAvatars.Add(avatar);
                        }
                    }

                    foreach (var avatar in uniquePackageAvatars)
                    {
                        // Entries without an id stay in the unique list but are not loaded; if the
                        // first entry for a location has no id, that location is not loaded at
                        // all.
                        if (avatar.Id.HasValue)
                        {
                            _avatarsResourceLoader.LoadIfNeeded(avatar.Id.Value);
                        }                        
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.Error("Failed to load avatars", e);
            }
        }
        private void ClearCache()
        {
            var directory = _localFileSystem.GetDirectory(System.IO.Path.Combine("$CACHE", "CustomAvatarsStore"));
            try
            {
                if (directory.Exists)
                {
                    // Recursive delete removes the folder with everything in it; Create then makes
                    // it again empty, so the folder exists after the reset even when it did not
                    // before.
                    directory.Delete(true);
                }
                directory.Create();
            }
            catch (System.Exception e)
            {
                Log.Error("Exception while clearing custom icon cache", e);
            }
        }

        public override string BatchCommandName => "user.getLocalUserMedia";
    }
}
