/*
 * Request body that adds a start date and time to the inherited identifiers.
 */
using Newtonsoft.Json;
using System;

namespace SharedModel.Request
{
    [JsonObject]
    public class EventRequestModel : BaseRequest
    {
        [JsonProperty]
        public DateTime StartDateTime { get; set; }

    }
}
