/*
 * Request body that adds a modification timestamp to the inherited UserID and Id.
 */
using Newtonsoft.Json;
using System;

namespace SharedModel.Request
{
    [JsonObject]
    public class PdfRequestModel : BaseRequest
    {
        [JsonProperty]
        public DateTime ModifiedDate { get; set; }
    }
}
