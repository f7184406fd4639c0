/*
 * An event received from the service, with dates held as DateTime and times held as TimeSpan.
 * JsonIgnore properties turn these into display strings on each read. The end-date formatter and
 * both time formatters catch any exception thrown while formatting and return NA instead.
 */
using Newtonsoft.Json;
using System;

namespace SharedModel.Response
{
    [JsonObject]
    public class EventModel : BaseResponse
    {

        [JsonProperty]
        public int EventID { get; set; }

        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// DayOfWeek.ToString always gives the English enum name, and the date part follows the
        /// current culture's month names, for example "Friday, 05 March 2021".
        /// </summary>
        [JsonIgnore]
        public string StartDateFormattedtext => string.Format("{0}, {1}", StartDate.DayOfWeek.ToString(), StartDate.ToString("dd MMMM yyyy"));
        
        [JsonProperty]
        public DateTime EndDate { get; set; }

        [JsonIgnore]
        public string EndDateFormattedtext
        {
            get
            {
                try
                {
                    // Same shape as the start-date text, built from EndDate.
                    return string.Format("{0}, {1}", EndDate.DayOfWeek.ToString(),
                        EndDate.ToString("dd MMMM yyyy"));
                }
                catch
                {
                    return "NA";
                }
            }
        }

        [JsonProperty]
        public TimeSpan StartTime { get; set; }

        [JsonIgnore]
        public string StartTimeFormattedText
        {
            get
            {
                try
                {
                    // Each part is formatted separately, so the colon needs no escaping as it
                    // would inside a TimeSpan custom format. hh is the hour within the day and mm
                    // is minutes, so 14:05:00 gives 14:05, and 1.02:30:00 gives 02:30 with the day
                    // dropped.
                    return string.Format("{0}:{1}", StartTime.ToString("hh"), StartTime.ToString("mm"));
                }
                catch
                {
                    return "NA";
                }
            }
        }

        [JsonProperty]
        public TimeSpan EndTime { get; set; }

        [JsonIgnore]
        public string EndTimeFormattedText
        {
            get
            {
                try
                {
                    // Same as the start-time text, so an EndTime of 09:30:00 gives 09:30.
                    return string.Format("{0}:{1}", EndTime.ToString("hh"), EndTime.ToString("mm"));
                }
                catch
                {
                    return "NA";
                }
            }
        }

        [JsonProperty]
        public string Attendees { get; set; }

        [JsonProperty]
        public string Repeat { get; set; }

        [JsonProperty]
        public string Location { get; set; }

        [JsonProperty]
        public string Category { get; set; }

        [JsonProperty]
        public string Attachments { get; set; }
    }
}
