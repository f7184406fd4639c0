/*
 * A profile interest with display text and a GUID, which nests child interests of the same type to
 * form a tree. IsSelected is local UI state that is never sent in JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SharedModel.Response
{
    [JsonObject]
    public class ProfileInterestModel
        : BaseResponse
    {
        [JsonProperty]
        public string Text { get; set; }

        [JsonProperty]
        public Guid InterestID { get; set; }

        [JsonIgnore]
        public bool IsSelected { get; set; }

        [JsonProperty]
        public List<ProfileInterestModel> ChildInterest { get; set; }
    }
}
