/*
 * Maps a JSON reply whose data field is an array of entries, each pairing a branch code and name
 * with a sub-branch code and name.
 */
using Newtonsoft.Json;

namespace Welledor
{
    public class DistrictAdress
    {
        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        /// <summary>
        /// Stays null when the JSON omits data or sends null, so callers that iterate it need a
        /// null check.
        /// </summary>
        [JsonProperty("data")]
        public Datum[] Data { get; set; }
    }

    public class Datum
    {
        [JsonProperty("branchCode")]
        public string BranchCode { get; set; }

        [JsonProperty("branchName")]
        public string BranchName { get; set; }

        [JsonProperty("subBranchCode")]
        public string SubBranchCode { get; set; }

        [JsonProperty("subBranchName")]
        public string SubBranchName { get; set; }
    }
}
