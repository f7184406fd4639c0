/*
 * Response wrapping a flat list of article menu entries along with the BaseResponse status fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class ArticleMenuContainerModel : BaseResponse
    {
        [JsonProperty]
        public List<ArticleMenuModel> ArticleMenuList { get; set; }

    }
}
