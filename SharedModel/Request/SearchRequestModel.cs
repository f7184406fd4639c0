/*
 * Request body carrying free search text along with the inherited user and Id.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    [JsonObject]
    public class SearchRequestModel : BaseRequest
    {
        [JsonProperty]
        public string SearchText { get; set; }

    }
}
