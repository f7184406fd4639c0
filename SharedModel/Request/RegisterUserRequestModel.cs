/*
 * Request body that adds a password string to the inherited UserID and Id.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    [JsonObject]
    public class RegisterUserRequestModel : BaseRequest
    {
        [JsonProperty]
        public string Password { get; set; }
    }
}
