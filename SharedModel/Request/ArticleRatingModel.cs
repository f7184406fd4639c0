/*
 * Request body carrying a decimal user rating along with the inherited identifiers.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    public class ArticleRatingModel : BaseRequest
    {
        [JsonProperty]
        public decimal UserRating { get; set; }

    }
}
