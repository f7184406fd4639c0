/*
 * Request body carrying a user's comment text along with the inherited user and item identifiers.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    public class ArticleCommentsModel : BaseRequest
    {
        [JsonProperty]
        public string Comments { get; set; }
    }
}
