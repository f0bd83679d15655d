/*
 * Wraps the challenge variant of UpdatedUser under the updatedUser key.
 */
namespace Solrivex.Network.Api.Challenge.Dto
{
    public class Reward
    {
        [Newtonsoft.Json.JsonPropertyAttribute("updatedUser")]
        public UpdatedUser UpdatedUser;
    }
}
