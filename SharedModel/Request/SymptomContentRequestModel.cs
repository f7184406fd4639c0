/*
 * Request body naming a folder path and a string page ID, along with the inherited identifiers.
 */
using Newtonsoft.Json;

namespace SharedModel.Request
{
    [JsonObject]
    public class SymptomContentRequestModel : BaseRequest
    {
        [JsonProperty]
        public string FolderPath { get; set; }


        [JsonProperty]
        public string PageID { get; set; }
    }
}
