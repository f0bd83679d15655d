/*
 * Issues calls to the user service. Each public method sends one request object to one endpoint of
 * that service and returns the decoded response as a Task. The endpoints are ServiceAddress fields
 * built once per instance from the user service URI, the service name and the POST method. Every
 * method builds the same pipeline: a lambda calling the inherited DoRequest is wrapped with five
 * ExceptionHandlerFacade handlers in a fixed order, then Apply supplies RetryingParams(address)
 * and the address, and Do yields the Task. Apart from its readonly address fields, the class keeps
 * no state of its own.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.UserService
{
    /// <summary>
    /// Adds no behaviour to BaseApiService beyond binding endpoints. Sending, error handling and
    /// retry settings are reached through the inherited members DoRequest, ExceptionHandlerFacade
    /// and RetryingParams.
    /// </summary>
    public class UserApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all fourteen address fields, so every call in this class goes out as a POST,
        /// and changing this value changes all of them.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Protected, so derived classes can build further addresses on the same service. Being
        /// const, its value is compiled into any code that reads it.
        /// </summary>
        protected const string ServiceName = "user";

        /// <summary>
        /// Each address field is an instance initializer run at construction, so BaseUri is read
        /// once per instance. A later change to NetworkConfig.UserServiceUri does not reach an
        /// instance already built. The third argument is the only part that differs between the
        /// fields.
        /// </summary>
        private readonly ServiceAddress _getCountries =
            new ServiceAddress(BaseUri, ServiceName, "getCountries", HttpMethod);

        private readonly ServiceAddress _getFriends =
            new ServiceAddress(BaseUri, ServiceName, "getFriends", HttpMethod);

        private readonly ServiceAddress _getFriendsSocialInfo =
            new ServiceAddress(BaseUri, ServiceName, "getFriendsSocialInfo", HttpMethod);

        private readonly ServiceAddress _getLocalUserMedia =
            new ServiceAddress(BaseUri, ServiceName, "getLocalUserMedia", HttpMethod);

        private readonly ServiceAddress _getLocalUserProfile =
            new ServiceAddress(BaseUri, ServiceName, "getLocalUserProfile", HttpMethod);

        private readonly ServiceAddress _getLocalUserStatuses =
            new ServiceAddress(BaseUri, ServiceName, "getLocalUserStatuses", HttpMethod);

        private readonly ServiceAddress _getTopPlayers =
            new ServiceAddress(BaseUri, ServiceName, "getTopPlayers", HttpMethod);

        private readonly ServiceAddress _getUserInfo =
            new ServiceAddress(BaseUri, ServiceName, "getUserInfo", HttpMethod);

        private readonly ServiceAddress _setLocalUserProfile =
            new ServiceAddress(BaseUri, ServiceName, "setLocalUserProfile", HttpMethod);

        private readonly ServiceAddress _setUserStatus =
            new ServiceAddress(BaseUri, ServiceName, "setUserStatus", HttpMethod);

        private readonly ServiceAddress _surveyAnswer =
            new ServiceAddress(BaseUri, ServiceName, "surveyAnswer", HttpMethod);

        private readonly ServiceAddress _surveyStart =
            new ServiceAddress(BaseUri, ServiceName, "surveyStart", HttpMethod);

        private readonly ServiceAddress _surveyStartRating =
            new ServiceAddress(BaseUri, ServiceName, "surveyStartRating", HttpMethod);

        /// <summary>
        /// Used only by TrackInvitedUsers, whose response is typed as a plain string rather than a
        /// DTO.
        /// </summary>
        private readonly ServiceAddress _trackInvitedUsers =
            new ServiceAddress(BaseUri, ServiceName, "trackInvitedUsers", HttpMethod);

        /// <summary>
        /// Passes every dependency straight to the base class and does no setup of its own. The
        /// instance is ready once the field initializers and the base constructor have run.
        /// </summary>
        public UserApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Static because the instance field initializers above may not refer to instance members.
        /// It is evaluated on each read, which here means once per field initializer.
        /// </summary>
        private static string BaseUri => NetworkConfig.UserServiceUri;

        /// <summary>
        /// Pattern for every public method below: copy the address field, build the call lambda,
        /// add the handlers, bind parameters and produce the Task. The request is captured by the
        /// lambda, so if a handler calls the inner function again it sends the same object.
        /// </summary>
        public Task<CountryResponse> GetCountries(BaseRequest request)
        {
            // Copied to a local so the same address goes to both RetryingParams and Apply.
            var address = _getCountries;
            // The lambda takes RetryingParams p but uses only the address a. The DoRequest type
            // arguments fix the request type sent and the type the response is read as. The five
            // handlers are added in the same order in every method; keep that order when adding an
            // endpoint, since it sets how the handlers nest around the call.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, CountryResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same pipeline with the friends address. The response is read as UsersDto, the type
        /// GetFriendsSocialInfo and GetTopPlayers also use.
        /// </summary>
        public Task<UsersDto> GetFriends(BaseRequest request)
        {
            var address = _getFriends;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, UsersDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Differs from GetFriends only in its address. Both send a BaseRequest and read UsersDto,
        /// so the endpoint alone tells the two apart.
        /// </summary>
        public Task<UsersDto> GetFriendsSocialInfo(BaseRequest request)
        {
            var address = _getFriendsSocialInfo;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, UsersDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Reads the reply as UserLocalMediaResponse. The lambda is split over two lines only for
        /// width.
        /// </summary>
        public Task<UserLocalMediaResponse> GetLocalUserMedia(BaseRequest request)
        {
            var address = _getLocalUserMedia;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, UserLocalMediaResponse>(a,
                    request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Reads UserLocalProfileResponse, the same response type that SetLocalUserProfile and
        /// SetUserStatus return.
        /// </summary>
        public Task<UserLocalProfileResponse> GetLocalUserProfile(BaseRequest request)
        {
            var address = _getLocalUserProfile;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, UserLocalProfileResponse>(a,
                    request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Sends a BaseRequest and reads UserLocalStatusResponse from its own address.
        /// </summary>
        public Task<UserLocalStatusResponse> GetLocalUserStatuses(BaseRequest request)
        {
            var address = _getLocalUserStatuses;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, UserLocalStatusResponse>(a,
                    request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// The only getter here that sends a TopPlayersRequest instead of a BaseRequest. The first
        /// type argument to DoRequest must match the parameter type, or the lambda does not
        /// compile.
        /// </summary>
        public Task<UsersDto> GetTopPlayers(TopPlayersRequest request)
        {
            var address = _getTopPlayers;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<TopPlayersRequest, UsersDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Reads the reply as DetailedUserInfoDTO, using the same handler chain as the other
        /// getters.
        /// </summary>
        public Task<DetailedUserInfoDTO> GetUserInfo(BaseRequest request)
        {
            var address = _getUserInfo;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, DetailedUserInfoDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Sends a UserLocalProfileRequest and reads back UserLocalProfileResponse, the type
        /// GetLocalUserProfile also returns.
        /// </summary>
        public Task<UserLocalProfileResponse> SetLocalUserProfile(UserLocalProfileRequest request)
        {
            var address = _setLocalUserProfile;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<UserLocalProfileRequest, UserLocalProfileResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Sends a UserStatusRequest but reads the reply as UserLocalProfileResponse, the same type
        /// the profile calls use.
        /// </summary>
        public Task<UserLocalProfileResponse> SetUserStatus(UserStatusRequest request)
        {
            var address = _setUserStatus;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<UserStatusRequest, UserLocalProfileResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// SurveyAnswer and both survey start calls all read SurveyQuestionDto.
        /// </summary>
        public Task<SurveyQuestionDto> SurveyAnswer(SurveyAnswerRequest request)
        {
            var address = _surveyAnswer;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<SurveyAnswerRequest, SurveyQuestionDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Sends a SurveyRequest, while SurveyStartRating sends a plain BaseRequest to its own
        /// address.
        /// </summary>
        public Task<SurveyQuestionDto> SurveyStart(SurveyRequest request)
        {
            var address = _surveyStart;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<SurveyRequest, SurveyQuestionDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same chain as SurveyStart except for the address and the BaseRequest parameter type.
        /// </summary>
        public Task<SurveyQuestionDto> SurveyStartRating(BaseRequest request)
        {
            var address = _surveyStartRating;
            return FuncEx
                .Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, SurveyQuestionDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Reads the reply as a string, so callers get it without a DTO type. Like every call here,
        /// it passes through the same five handlers.
        /// </summary>
        public Task<string> TrackInvitedUsers(InvitedUsersRequest request)
        {
            var address = _trackInvitedUsers;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<InvitedUsersRequest, string>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
    }
}
