/*
 * Request body that adds a string UniqueID to the inherited UserID and integer Id.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    [JsonObject]
    public class ArticleRequestModel : BaseRequest
    {
        [JsonProperty]
        public string UniqueID { get; set; }

    }
}
