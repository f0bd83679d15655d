/*
 * Keeps the attribution server response and a per-install device id in the local cache folder.
 * GetStoredResponse loads the JSON settings file once and holds the result in memory.
 * StoreAttributionInfoResponse updates that memory copy and the file together, and every reader
 * then gets the new object. GetDeviceIdentifier creates an id on first use and reads it back
 * afterwards.
 */
using System;
using System.IO;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network;

namespace Solrivex.Common.Attribution
{
    public class AttributionSettings : IAttributionSettings
    {
        private readonly ILocalFileSystem _localFileSystem;

        public AttributionSettings(ILocalFileSystem localFileSystem)
        {
            _localFileSystem = localFileSystem;
        }

        private AttributionInfoResponse _cacheResponse = null;

        private string SettingsFile => Path.Combine("$CACHE", "Attribution", "settings");

        private string IdFile => Path.Combine("$CACHE", "Attribution", "id");

        public AttributionInfoResponse GetStoredResponse()
        {
            // A null result is not cached, so each call reads the file again until a stored
            // response appears. A missing, unreadable or unparsable file gives null.
            if (_cacheResponse == null)
            {
                var response = GetStoredResponseInner();
                _cacheResponse = response;
            }

            return _cacheResponse;
        }

        private AttributionInfoResponse GetStoredResponseInner()
        {
            try
            {
                var file = _localFileSystem.GetFile(SettingsFile);
                if (!file.Exists)
                {
                    return null;
                }
                var fileContent = file.ReadAll();

                return new JsonSerializer().Deserialize<AttributionInfoResponse>(fileContent);
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        public void StoreAttributionInfoResponse(AttributionInfoResponse attributionInfoResponse)
        {
            try
            {
                // The memory copy is set before the write, so readers see the new response even if
                // writing the file throws. Write errors are ignored.
                _cacheResponse = attributionInfoResponse;
                var file = _localFileSystem.GetFile(SettingsFile);
                file.WriteContent(new JsonSerializer().Serialize(attributionInfoResponse));
            }
            catch (Exception)
            {
            }
        }

        public string GetDeviceIdentifier()
        {
            try
            {
                var file = _localFileSystem.GetFile(IdFile);
                if (!file.Exists)
                {
                    // The "N" format gives 32 hex digits with no hyphens, upper-cased here. The
                    // trailing newline is removed by Trim when the id is read back.
                    var newID = Guid.NewGuid().ToString("N").ToUpper();
                    file.WriteContent(newID + Environment.NewLine);
                    return newID;
                }

                var id = file.ReadAll().Trim();
                return id;
            }
            catch (Exception)
            {
                // On any file error the id returned is a fresh one and is not saved, so repeated
                // calls then return different ids.
                return Guid.NewGuid().ToString("N").ToUpper();
            }
        }
    }
}
