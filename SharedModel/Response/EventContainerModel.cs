/*
 * Response wrapping a list of events along with the BaseResponse status fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    
    public class EventContainerModel : BaseResponse
    {

        [JsonProperty]
        public List<EventModel> EventList { get; set; }

    }
}
