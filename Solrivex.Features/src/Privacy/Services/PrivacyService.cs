/*
 * Decides whether the user has granted privacy consents and records their choices with the
 * authorization server. A consent counts as approved unless it was declined in this session.
 * Otherwise it needs one of three things: an acceptance in this session, a server acceptance at
 * the required version, or an old local flag (V1/V2) in the "PrivacyPopup" settings section.
 * CheckConsents first uploads consents implied only by those old flags, then checks them all.
 * ApproveConsentsIfNeeded shows the privacy popup for proposed consents not yet approved, sends
 * the answers to the server and keeps them in _changedConsents. That cache is cleared when the
 * user id changes or ResetConsent runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Privacy.UI;
using Solrivex.Network.Api.Authorization;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MinigameEngine.Utils;
using Newtonsoft.Json;

namespace Solrivex.Features.Privacy.Services
{
    public class PrivacyService : IPrivacyService
    {
        private readonly AuthorizationApiService _authorizationApi;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISettingsManager _settingsManager;
        private readonly IContextHolder _contextHolder;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// The user whose answers _changedConsents holds; compared against the current user id by
        /// CheckServiceInitialized.
        /// </summary>
        private string _lastKnownUserId = null;

        /// <summary>
        /// Session answers from the popup; a Declined entry overrides every other source in
        /// IsConsentApproved, and an Accepted one needs no server data.
        /// </summary>
        private readonly Dictionary<ConsentType, ConsentState> _changedConsents = new Dictionary<ConsentType, ConsentState>();

        public PrivacyService(AuthorizationApiService authorizationApi,
                              IAuthorizationHolder authorizationHolder,
                              ISettingsManager settingsManager,
                              IContextHolder contextHolder,
                              IClientProperties clientProperties)
        {
            _authorizationApi = authorizationApi;
            _authorizationHolder = authorizationHolder;
            _settingsManager = settingsManager;
            _contextHolder = contextHolder;
            _clientProperties = clientProperties;
        }

        public async Task<bool> CheckConsents(params ConsentType[] consentTypes)
        {
            await SaveApprovedV1V2ConsentsToServer(consentTypes).ConfigureAwait(false);
            // Enumerable.All returns true for an empty array, so asking with no types reports
            // approval.
            return consentTypes.All(type => IsConsentApproved(type));
        }

        private async Task SaveApprovedV1V2ConsentsToServer(ConsentType[] consentTypes)
        {
            // Picks only consents the server result lacks but an old local flag implies, so
            // server-approved ones are not sent again.
            var approvedByOldVersions = consentTypes.Where(type => !IsConsentApprovedByServer(type) && IsConsentApprovedByV1V2(type)).ToList();
            if (approvedByOldVersions.Count > 0)
            {
                var settingsSection = _settingsManager.GetMainSection("PrivacyPopup");
                var request = new ChangePolicyContentStateRequest
                {
                    Session = _authorizationHolder.GetAutorizationResult().Info.Session,
                    PolicyContentStates = approvedByOldVersions.Select(type => new PolicyContentState
                    {
                        State = ConsentState.Accepted.GetDescription(),
                        PolicyContent = new PolicyContent
                        {
                            Type = type.GetDescription(),
                            Version = settingsSection.KeyExists("popupShown") ? 1 : 2
                        }
                    }).ToList()
                };
                await _authorizationApi.ChangePolicyContentState(request).ConfigureAwait(false);
            }
        }

        private bool IsConsentApproved(ConsentType consentType)
        {
            return !IsConsentRecentlyDeclined(consentType)
                && (IsConsentRecentlyApproved(consentType) || IsConsentApprovedByServer(consentType) || IsConsentApprovedByV1V2(consentType));
        }

        private bool IsConsentRecentlyApproved(ConsentType consentType)
        {
            return _changedConsents.ContainsKey(consentType) && _changedConsents[consentType] == ConsentState.Accepted;
        }

        private bool IsConsentRecentlyDeclined(ConsentType consentType)
        {
            return _changedConsents.ContainsKey(consentType) && _changedConsents[consentType] == ConsentState.Declined;
        }

        private bool IsConsentApprovedByServer(ConsentType consentType)
        {
            var versions = _authorizationHolder.GetAutorizationResult().ContentConfigs ?? new List<PolicyContentDTO>();
            var config = versions.FirstOrDefault(c => c.Type == consentType.GetDescription());
            if (config == null)
            {
                return true; // If content is not supported by server, don't ask.
            }

            var states = _authorizationHolder.GetAutorizationResult().ContentStates ?? new List<PolicyContentStateDTO>();
            var state = states.FirstOrDefault(c => c.PolicyContent.Type == consentType.GetDescription());
            // Missing versions count as 0. Example: a config MinVersion of 2 with an accepted
            // server state at version 1 gives false; an accepted state at version 2 gives true.
            return state != null && state.PolicyContent.Version.GetValueOrDefault() >= config.MinVersion.GetValueOrDefault() && state.State == ConsentState.Accepted.GetDescription();
        }

        private bool IsConsentApprovedByV1V2(ConsentType consentType)
        {
            var versions = _authorizationHolder.GetAutorizationResult().ContentConfigs ?? new List<PolicyContentDTO>();
            var config = versions.FirstOrDefault(c => c.Type == consentType.GetDescription());
            if (config == null)
            {
                return true; // If content is not supported by server, don't ask.
            }
            // Consents requiring version 3 or later can only be approved by the server or in this
            // session, never by old flags.
            if (config.MinVersion.GetValueOrDefault() >= 3)
            {
                return false;
            }

            var section = _settingsManager.GetMainSection("PrivacyPopup");
            // Example: with MinVersion 2 and only popupShown set, this branch fails. fbApproved
            // then approves any type at MinVersion 2 or less, and saApproved approves only
            // DeviceInfo.
            if (config.MinVersion.GetValueOrDefault() <= 1 && section.KeyExists("popupShown"))
            {
                return true;
            }
            if (config.MinVersion.GetValueOrDefault() <= 2 && section.KeyExists("fbApproved"))
            {
                return true;
            }
            if (config.MinVersion.GetValueOrDefault() <= 2 && consentType == ConsentType.DeviceInfo && section.KeyExists("saApproved"))
            {
                return true;
            }

            return false;
        }

        private void CheckServiceInitialized()
        {
            // Without an authorization result and its content configs no consent can be judged, so
            // callers get PrivacyServiceNotInitializedException.
            if (_authorizationHolder.GetAutorizationResult() == null || _authorizationHolder.GetAutorizationResult().ContentConfigs == null)
            {
                throw new PrivacyServiceNotInitializedException();
            }

            if (_authorizationHolder.GetAutorizationResult().Info == null || _authorizationHolder.GetAutorizationResult().Info.UserId == null)
            {
                _changedConsents.Clear();
                _lastKnownUserId = null;
            }

            // A user id that differs from the cached one drops the cached answers, so one user's
            // popup choices never count for another.
            if (_authorizationHolder.GetAutorizationResult().Info.UserId != _lastKnownUserId)
            {
                _lastKnownUserId = _authorizationHolder.GetAutorizationResult().Info.UserId;
                _changedConsents.Clear();
            }
        }

        public async Task<List<ConsentType>> ApproveConsentsIfNeeded(ConsentType[] requiredConsents,
                                                                     ConsentType[] proposedConsents,
                                                                     IOperationContext context = null,
                                                                     bool allowClose = false)
        {
            // With the popup disabled (it defaults to enabled) and no Facebook consent proposed,
            // every proposed consent is returned as granted without asking or calling the server.
            if (!_clientProperties.Get<bool>("features.privacyPopup.enabled", true) && !proposedConsents.Contains(ConsentType.Facebook)) // we should grand fb permissions
            {
                return proposedConsents.ToList();
            }

            CheckServiceInitialized();
            // When all required consents are approved, the required list is returned, not the
            // proposed one, and no popup is shown.
            if (await CheckConsents(requiredConsents).ConfigureAwait(false))
            {
                return requiredConsents.ToList();
            }

            // Already approved proposals skip the popup but are added back to the returned list;
            // the rest are offered preselected as Accepted.
            var alreadyApproved = proposedConsents.Where(IsConsentApproved).ToArray();
            proposedConsents = proposedConsents.Where(c => !IsConsentApproved(c)).ToArray();

            var operation = await _contextHolder.RootContext
                                                .TryStartInContext<PrivacyPolicyOperation>(
                                                    context,
                                                    allowClose ? PrivacyPopupMode.ApproveWithClose : PrivacyPopupMode.Approve,
                                                    proposedConsents.Select(consent => new ConsentInfo(ConsentState.Accepted, consent)).ToList())
                                                .ConfigureAwait(false);

            var request = new ChangePolicyContentStateRequest
            {
                Session = _authorizationHolder.GetAutorizationResult().Info.Session,
                PolicyContentStates = operation.ResultTask.Result.Select(ci => new PolicyContentState
                {
                    State = ci.State.GetDescription(),
                    PolicyContent = new PolicyContent
                    {
                        Type = ci.Type.GetDescription(),
                        Version = PrivacyConstants.ConsentVersions[ci.Type]
                    }
                }).ToList()
            };
            await _authorizationApi.ChangePolicyContentState(request).ConfigureAwait(false);
            // The answers are cached only after the server call returns, so a failing call leaves
            // the cache unchanged.
            _changedConsents.AddRange(operation.ResultTask.Result.ToDictionary(ci => ci.Type, ci => ci.State));
            // Declined answers are left out; the result is the accepted popup answers followed by
            // the consents approved before the popup.
            return operation.ResultTask.Result?.Where(consentInfo => consentInfo.State == ConsentState.Accepted)
                                              .Concat(alreadyApproved.Select(ct => new ConsentInfo(ConsentState.Accepted, ct))).Select(consentInfo => consentInfo.Type)
                                              .ToList();
        }

        public async Task ApproveEmailConsentsIfNeeded()
        {
            // The email state is read from the server, not from the cached authorization result.
            var getRequest = new GetPolicyContentStateRequest
            {
                Session = _authorizationHolder.GetAutorizationResult().Info.Session,
                PolicyContentType = new List<string>{ConsentType.Email.GetDescription()}
            };
            var getResult = await _authorizationApi.GetPolicyContentState(getRequest).ConfigureAwait(false);
            var alredyApproved = getResult?.ContentStates?.Any(e => e.PolicyContent.Type == ConsentType.Email.GetDescription() && e.State == ConsentState.Accepted.GetDescription());
            // A null reply or a missing state counts as not approved, so the acceptance is then
            // sent.
            if (alredyApproved == true)
            {
                return;
            }

            var request = new ChangePolicyContentStateRequest
            {
                Session = _authorizationHolder.GetAutorizationResult().Info.Session,
                PolicyContentStates = new List<PolicyContentState>{new PolicyContentState
                {
                    State = ConsentState.Accepted.GetDescription(),
                    PolicyContent = new PolicyContent
                    {
                        Type = ConsentType.Email.GetDescription(),
                        Version = PrivacyConstants.ConsentVersions[ConsentType.Email]
                    }
                }}
            };
            await _authorizationApi.ChangePolicyContentState(request).ConfigureAwait(false);
        }

        public void ResetConsent()
        {
            // With the id set to null, the next CheckServiceInitialized sees any user id as a new
            // user and clears again.
            _changedConsents.Clear();
            _lastKnownUserId = null;
        }

        public Task LogoutFromFacebook()
        {
            return _authorizationApi.LogoutFromFB(new BaseRequest
            {
                Session = _authorizationHolder.GetAutorizationResult().Info.Session
            });
        }

        public async Task SawConsents(ConsentType[] types)
        {
            // Marks consents as seen at their fixed versions; it does not change the cached
            // answers or the approval checks.
            var request = new SawPolicyContentRequest
            {
                Session = _authorizationHolder.GetAutorizationResult().Info.Session,
                PolicyContents = types.Select(type => new PolicyContent
                {
                    Type = type.GetDescription(),
                    Version = PrivacyConstants.ConsentVersions[type]
                }).ToList()
            };
            await _authorizationApi.SawPolicyContentState(request).ConfigureAwait(false);
        }
    }
}
