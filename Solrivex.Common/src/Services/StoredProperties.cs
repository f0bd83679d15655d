/*
 * Keeps client properties in the in-memory authorization result and syncs them with the
 * authorization API. SaveProperty writes the value locally through StoreClientProperty before
 * sending it to the server. RefreshProperties replaces the local list with the server's, and
 * GetClientProperty reads from that list. A reader-writer lock guards access to the list across
 * threads.
 */
namespace Solrivex.Common.Services
{
    using Solrivex.Network.Api.Authorization;
    using Solrivex.Network.Api.Authorization.Dto;
    using Solrivex.Network.Api.Common.Dto;
    using Solrivex.Network.Services;
    using MetroLog;
    using Autofac;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    
    using Solrivex.Shared.Utils;

    public class StoredProperties : IStoredProperties
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(StoredProperties));

        private readonly ISessionHolder _sessionHolder;

        private readonly IAuthorizationHolder _authorizationHolder;

        private readonly AuthorizationApiService _authorizationApi;

        /// <summary>
        /// Guards the ClientProperties list of the current authorization result. Reads take the
        /// read lock, while replacing the list and updating it in place take the write lock.
        /// </summary>
        private readonly ReaderWriterLockSlim _locker = new ReaderWriterLockSlim();

        public StoredProperties(
            ISessionHolder sessionHolder,
            IAuthorizationHolder authorizationHolder,
            AuthorizationApiService authorizationApi)
        {
            _sessionHolder = sessionHolder;
            _authorizationHolder = authorizationHolder;
            _authorizationApi = authorizationApi;
        }

        public async Task SaveProperty(string key, string value, BelongsTo belongsTo)
        {
            // Because the value is stored locally first, a missing authorization throws
            // NoAuthorizationException before any request is sent, and the local value is set even
            // if the request later fails.
            this.StoreClientProperty(key, value);

            var request = new SaveClientPropertiesRequest
                {
                    Session = _sessionHolder.SessionToken,

                    BelongsTo = belongsTo.GetDescription(),
                    
                    Properties = new List<ClientPropertyDTO> {
                        new ClientPropertyDTO { 
                            Key = key, 
                            Value = value
                        }
                    }
                }
            ;

            await _authorizationApi.SaveClientProperties(request).ConfigureAwait(false);
        }

        public async Task SavePropertySafe(string key, string value, BelongsTo belongsTo = BelongsTo.User)
        {

            // Only server, parse and no-internet errors are logged and ignored; any other
            // exception, including NoAuthorizationException, still propagates.
            try
            {
                await this.SaveProperty(key, value, belongsTo).ConfigureAwait(false);
            }
            catch (Solrivex.Network.Api.ServerException e)
            {
                Log.Warn($"Ignored exception: {e.GetType().Name} - {e.Message}");
            }
            catch (Solrivex.Network.ParseException e)
            {
                Log.Warn($"Ignored exception: {e.GetType().Name} - {e.Message}");
            }
            catch (Common.Network.Exceptions.NoInternetException e)
            {
                Log.Warn($"Ignored exception: {e.GetType().Name} - {e.Message}");
            }
        }

        public async Task RefreshProperties()
        {
            var request = new BaseRequest { Session = _sessionHolder.SessionToken };

            var response = await _authorizationApi.GetClientProperties(request).ConfigureAwait(false);

            // The authorization result is used without a null check, so this method expects an
            // authorization to exist.
            var auth = _authorizationHolder.GetAutorizationResult();

            try
            {
                _locker.EnterWriteLock();
                // The server's list replaces the local one as a whole rather than being merged
                // into it.
                auth.Info.ClientProperties = response.Properties;
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }

        public T GetClientProperty<T>(string key, T def = default(T))
        {
            var auth = _authorizationHolder.GetAutorizationResult();
            // Returns def when there is no authorization, no info or no list yet, without taking
            // the lock.
            if (auth?.Info?.ClientProperties == null)
            {
                return def;
            }

            ClientPropertyDTO prop;
            try
            {
                _locker.EnterReadLock();
                // The first property with a matching key wins, and keys are compared with ordinal
                // string equality.
                prop = auth.Info.ClientProperties.FirstOrDefault(p => p.Key == key);
            }
            finally
            {
                _locker.ExitReadLock();
            }

            if (prop == null)
            {
                return def;
            }

            try
            {
                // Conversion uses Convert.ChangeType, so the string "42" read as int gives 42,
                // while "abc" read as int throws and def is returned.
                return (T)Convert.ChangeType(prop.Value, typeof(T));
            }
            catch (Exception)
            {
                return def;
            }
        }

        public void StoreClientProperty(string key, string value)
        {
            var auth = _authorizationHolder.GetAutorizationResult();
            if (auth == null || auth.Info == null)
            {
                throw new NoAuthorizationException($"Error storing property ({key}; {value})");
            }

            try
            {
                _locker.EnterWriteLock();

                // last updated settings should overwrite previous from server response
                if (auth.Info.ClientProperties == null)
                {
                    auth.Info.ClientProperties = new List<ClientPropertyDTO>();
                }

                // An existing key is updated in place and the method returns, and the finally
                // block still releases the write lock. Otherwise a new entry is appended, so keys
                // stay unique as long as entries are added only here.
                foreach (var prop in auth.Info.ClientProperties)
                {
                    if (prop.Key == key)
                    {
                        prop.Value = value;

                        return;
                    }
                }

                auth.Info.ClientProperties.Add(new ClientPropertyDTO { Key = key, Value = value });
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }
    }
}
