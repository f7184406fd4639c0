/*
 * Common fields inherited by all the request models here: a string user identifier and an integer
 * Id.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    public class BaseRequest
    {
        [JsonProperty]
        public string UserID { get; set; }

        [JsonProperty]
        public int Id { get; set; }

    }
}
