/*
 * A health menu group with a name, a directory string and its list of PDF entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class HealthModel : BaseResponse
    {
        [JsonProperty]
        public string MenuName { get; set; }

        [JsonProperty]
        public string FileDir { get; set; }

        [JsonProperty]
        public List<HealthPdf> PDFDetails { get; set; }
    }

    /// <summary>
    /// A single PDF entry with a name and URL. It is not a BaseResponse, so it carries no status
    /// fields.
    /// </summary>
    [JsonObject]
    public class HealthPdf
    {
        [JsonProperty]
        public string PDFName { get; set; }

        [JsonProperty]
        public string PDFUrl { get; set; }
    }
}
