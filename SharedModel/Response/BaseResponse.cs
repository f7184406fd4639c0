/*
 * Status fields shared by the response models: a success flag, error text and warning text.
 */
using Newtonsoft.Json;
using System;

namespace SharedModel.Response
{
    [JsonObject]
    public class BaseResponse
    {
        [JsonProperty]
        public string ErrorMessage { get; set; }

        [JsonProperty]
        public string WarningMessage { get; set; }

        [JsonProperty]
        public bool Success { get; set; }
        /// <summary>
        /// Returns the error text when it is not blank, and otherwise the warning text, which may
        /// itself be null or empty.
        /// </summary>
        public string GetMessage()
        {
            return String.IsNullOrWhiteSpace(ErrorMessage) ? WarningMessage : ErrorMessage;
        }
    }
}
