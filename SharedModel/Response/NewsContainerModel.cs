/*
 * Response wrapping a list of news items along with the BaseResponse status fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class NewsContainerModel : BaseResponse
    {
        [JsonProperty]
        public List<NewsModel> NewsList { get; set; }
    }
}
