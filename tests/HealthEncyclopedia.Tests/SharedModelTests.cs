/*
 * Checks the shared request and response models against their JSON form and their display texts.
 * Each fact either reads a reply from a JSON literal or builds a model in code, then asserts on
 * the serialized JSON, the formatted texts or the message. The constructor's culture setting is
 * the only state the facts share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedModel.Request;
using SharedModel.Response;
using Xunit;

namespace HealthEncyclopedia.Tests
{
    public class SharedModelTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so each one runs under en-US, which gives
        /// English day names and a "." decimal separator.
        /// </summary>
        public SharedModelTests()
        {
            // The display texts format numbers and dates with the current culture.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        }

        [Fact]
        public void ReplyIsReadFromTheServersJsonAndARequestIsWrittenBack()
        {
            // The reply's ErrorMessage is a single space, so GetMessage below is expected to fall
            // back to the warning "cached".
            var reply = JsonConvert.DeserializeObject<ArticleContainerModel>(@"{
                ""ArticleList"": [
                    { ""Title"": ""Flu"", ""PublishDate"": ""2024-03-05T00:00:00"", ""AverageRating"": 0, ""ID"": 7 },
                    { ""Title"": ""Sleep"", ""PublishDate"": ""2024-11-20T00:00:00"", ""AverageRating"": 3.46, ""ID"": 9 }],
                ""FavouriteList"": [9], ""FavCount"": 1,
                ""ErrorMessage"": "" "", ""WarningMessage"": ""cached"", ""Success"": true }");

            Assert.Equal(new[] { "Flu", "Sleep" }, reply.ArticleList.ConvertAll(a => a.Title));
            // Dates are shown day first as dd-MM-yyyy, so 2024-03-05 becomes "05-03-2024".
            Assert.Equal(new[] { "05-03-2024", "20-11-2024" }, reply.ArticleList.ConvertAll(a => a.PublishDateFormattedText));
            // A rating of 0 shows "NA", and 3.46 rounds to one decimal as "3.5".
            Assert.Equal(new[] { "NA", "3.5" }, reply.ArticleList.ConvertAll(a => a.AverageRatingFormattedText));
            Assert.Equal("9", reply.ArticleList[1].PageID);
            Assert.Equal(new List<int> { 9 }, reply.FavouriteList);
            Assert.Equal("cached", reply.GetMessage());

            var request = new ArticleRatingModel { UserID = "u1", Id = 9, UserRating = 4 };
            // JToken.DeepEquals ignores key order, so only names and values must match; the
            // expected JSON writes the rating 4 as 4.0.
            Assert.True(JToken.DeepEquals(JObject.Parse(@"{ ""UserRating"": 4.0, ""UserID"": ""u1"", ""Id"": 9 }"),
                JObject.Parse(JsonConvert.SerializeObject(request))));
        }

        [Fact]
        public void IgnoredMembersStayOutOfTheJsonAndComputedOnesFollowTheirSource()
        {
            var article = new ArticleModel { ID = 5, AverageRating = 2, PublishingPageImageArray = new byte[] { 1 } };
            var json = JObject.Parse(JsonConvert.SerializeObject(article));

            // PageID is written out as the text of ID, while the three display or image members
            // are left out of the JSON.
            Assert.Equal("5", (string)json["PageID"]);
            Assert.Null(json["PublishDateFormattedText"]);
            Assert.Null(json["AverageRatingFormattedText"]);
            Assert.Null(json["PublishingPageImageArray"]);

            // PageID has no setter: the one read back comes from ID.
            var read = JsonConvert.DeserializeObject<ArticleModel>(@"{ ""ID"": 3, ""PageID"": ""99"", ""PublishingPageImageArray"": ""AQ=="" }");
            Assert.Equal("3", read.PageID);
            // The base64 image in the input is skipped on read, just as it is on write.
            Assert.Null(read.PublishingPageImageArray);

            var profile = JsonConvert.DeserializeObject<ProfileUserModel>(@"{ ""ProfilePictureExtension"": "".png"", ""ProfilePicture"": ""AQI="" }");
            // The extension is dropped on read, but ProfilePicture is read from base64 as bytes {
            // 1, 2 }.
            Assert.Null(profile.ProfilePictureExtension);
            Assert.Equal(new byte[] { 1, 2 }, profile.ProfilePicture);

            // An error reply carries no links, and the pairs computed from them stay out.
            var error = JObject.Parse(JsonConvert.SerializeObject(new SymptomContentModel { ErrorMessage = "not found" }));
            Assert.Equal("not found", (string)error["ErrorMessage"]);
            Assert.Null(error["TextAndIds"]);
        }

        [Fact]
        public void DisplayTextsRoundRatingsAndShowNAOrNothingForMissingValues()
        {
            Assert.Equal("NA", new ArticleModel { AverageRating = 0m }.AverageRatingFormattedText);
            Assert.Equal("3.4", new ArticleModel { AverageRating = 3.44m }.AverageRatingFormattedText);

            Assert.Equal(string.Empty, new SearchModel().PublishDateFormattedText);
            Assert.Equal("05-03-2024", new SearchModel { PublishDate = new DateTime(2024, 3, 5) }.PublishDateFormattedText);
            // The 23:00 time of day is dropped; only the date part is shown.
            Assert.Equal("05-03-2024", new NewsModel { PublishDate = new DateTime(2024, 3, 5, 23, 0, 0) }.PublishDateFormattedText);

            var meeting = new EventModel
            {
                StartDate = new DateTime(2024, 3, 5),
                EndDate = new DateTime(2024, 3, 9),
                StartTime = new TimeSpan(1, 9, 5, 30),
                EndTime = new TimeSpan(17, 30, 0),
            };
            Assert.Equal("Tuesday, 05 March 2024", meeting.StartDateFormattedtext);
            Assert.Equal("Saturday, 09 March 2024", meeting.EndDateFormattedtext);
            // The 1-day part and the 30 seconds of StartTime are dropped, so 1.09:05:30 shows as
            // "09:05".
            Assert.Equal("09:05", meeting.StartTimeFormattedText);
            Assert.Equal("17:30", meeting.EndTimeFormattedText);
        }

        [Fact]
        public void GetMessagePrefersTheErrorAndFallsBackToTheWarning()
        {
            Assert.Equal("failed", new BaseResponse { ErrorMessage = "failed", WarningMessage = "slow" }.GetMessage());
            // An error message that is only whitespace counts as empty, so the warning is
            // returned; with neither set, the result is null.
            Assert.Equal("slow", new BaseResponse { ErrorMessage = " \t", WarningMessage = "slow" }.GetMessage());
            Assert.Null(new BaseResponse().GetMessage());
        }

        [Fact]
        public void TextAndIdsPairsByPositionAndDropsTheLongerListsExtra()
        {
            var page = new SymptomContentModel
            {
                InternalLinksId = new List<string> { "p1", "p2", "p3" },
                InternalLinksText = new List<string> { "Fever", "Cough" },
            };

            var links = page.TextAndIds;

            // Three ids and two texts give two pairs matched by position, so "p3" has no pair and
            // is dropped.
            Assert.Equal(2, links.Count);
            Assert.Equal(("p2", "Cough"), (links[1].Id, links[1].Text));
            // A null InternalLinksText makes reading TextAndIds throw instead of returning an
            // empty list.
            Assert.Throws<ArgumentNullException>(() => new SymptomContentModel { InternalLinksId = new List<string>() }.TextAndIds);
        }
    }
}
