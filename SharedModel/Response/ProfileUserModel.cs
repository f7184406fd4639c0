using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SharedModel.Response
{
    /// <summary>
    /// Profile of the signed-in user as sent to and from the server.
    /// </summary>
    [JsonObject]
    public class ProfileUserModel : BaseResponse
    {
        /// <summary>
        /// First Name
        /// </summary>
        [JsonProperty]
        public string FirstName { get; set; }

        /// <summary>
        /// MiddleName
        /// </summary>
        [JsonProperty]
        public string MiddleName { get; set; }

        /// <summary>
        /// LastName
        /// </summary>
        [JsonProperty]
        public string LastName { get; set; }

        /// <summary>
        /// Current User City
        /// </summary>
        [JsonProperty]
        public string City { get; set; }

        /// <summary>
        /// Country ID is used to map with Country Model
        /// </summary>
        [JsonProperty]
        public int CountryID { get; set; }

        /// <summary>
        /// Date Of Birth
        /// </summary>
        [JsonProperty]
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// Eduction of current user
        /// </summary>
        [JsonProperty]
        public string Education { get; set; }

        /// <summary>
        /// Defines gender of current User
        /// </summary>
        [JsonProperty]
        public string Gender { get; set; }

        /// <summary>
        /// Height of current user
        /// </summary>
        [JsonProperty]
        public decimal Height { get; set; }

        /// <summary>
        /// Weight of current user
        /// </summary>
        [JsonProperty]
        public decimal Weight { get; set; }


        /// <summary>
        /// Login id of the current user
        /// </summary>
        [JsonProperty]
        public string LoginID { get; set; }

        /// <summary>
        /// Profile Image of the current user
        /// </summary>
        [JsonProperty]
        public byte[] ProfilePicture { get; set; }

        /// <summary>
        /// Profile Picture extension
        /// </summary>
        [JsonIgnore]
        public string ProfilePictureExtension { get; set; }

        /// <summary>
        /// Flag to check if profile picture is changed from last time
        /// </summary>
        [JsonProperty]
        public bool ProfilePictureChanged { get; set; }

        /// <summary>
        /// List of interests
        /// </summary>
        [JsonProperty]
        public string Interests { get; set; }
    }
}
