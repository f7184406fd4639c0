/*
 * Response holding a list of articles, a list of favourite IDs and a favourite count. The count is
 * a separate serialized value and is not derived from the list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class ArticleContainerModel : BaseResponse
    {
        [JsonProperty]
        public List<ArticleModel> ArticleList { get; set; }

        [JsonProperty]
        public List<int> FavouriteList { get; set; }

        [JsonProperty]
        public int FavCount { get; set; }


    }
}
