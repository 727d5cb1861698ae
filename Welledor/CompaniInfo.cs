/*
 * Maps a JSON reply with status, msg and data fields onto objects through Newtonsoft.Json
 * attributes. Data carries a name, several boolean flags and a registration date kept as a string.
 */
using Newtonsoft.Json;

namespace Welledor
{
    public class CompaniInfo
    {
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        [JsonProperty("data")]
        public Data Data { get; set; }
    }

    /// <summary>
    /// Nested payload type; a bool property the JSON leaves out keeps its default of false, so a
    /// missing flag reads as false.
    /// </summary>
    public class Data
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("freeProject")]
        public bool FreeProject { get; set; }

        [JsonProperty("cityPayer")]
        public bool CityPayer { get; set; }

        [JsonProperty("vatPayer")]
        public bool VatPayer { get; set; }

        [JsonProperty("found")]
        public bool Found { get; set; }

        [JsonProperty("vatpayerRegisteredDate")]
        public string VatpayerRegisteredDate { get; set; }

        [JsonProperty("isGovernment")]
        public bool IsGovernment { get; set; }
    }
}
