/*
 * Bridges a Graph request callback to a Task. OnCompleted either resolves the task exposed as
 * Result with the raw response deserialized into WrapperDto<List<FriendDto>>, or faults it. An
 * Other-category error with code -1 becomes FacebookExcludedIdsLimitException. Any other exception
 * from the response is passed through unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Facebook.Common.Dto;
using Newtonsoft.Json;
using Xamarin.Facebook;
using Facebook.Common.Exceptions;


namespace Facebook.Android
{
    public class FriendsCallback : Java.Lang.Object, GraphRequest.ICallback, IFacebookCallback<WrapperDto<List<FriendDto>>>
    {
        /// <summary>
        /// SetResult and SetException throw if called a second time, so each instance serves
        /// exactly one request.
        /// </summary>
        public void OnCompleted(GraphResponse response)
        {
            if (response.Error != null && response.Error.GetCategory() == FacebookRequestError.Category.Other && response.Error.ErrorCode == -1)
            {
                _taskCompletionSource.SetException(new FacebookExcludedIdsLimitException(response.Error.ErrorMessage));
            }
            else
            {

                var exception = response.GetException();
                if (exception != null)
                    _taskCompletionSource.SetException(exception);
                else
                    _taskCompletionSource.SetResult(JsonConvert.DeserializeObject<WrapperDto<List<FriendDto>>>(response.RawResponse));
            }
        }


        private readonly TaskCompletionSource<WrapperDto<List<FriendDto>>> _taskCompletionSource =
            new TaskCompletionSource<WrapperDto<List<FriendDto>>>();

        public Task<WrapperDto<List<FriendDto>>> Result
        {
            get { return _taskCompletionSource.Task; }
        }
    }
}
