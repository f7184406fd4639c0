/*
 * One article menu entry, holding its display text, its own ID and the ID of its parent entry.
 */
using Newtonsoft.Json;

namespace SharedModel.Response
{
    [JsonObject]
    public class ArticleMenuModel : BaseResponse
    {
        [JsonProperty]
        public string MenuText { get; set; }

        [JsonProperty]
        public int ID { get; set; }

        [JsonProperty]
        public int ParentID { get; set; }

    }
}
