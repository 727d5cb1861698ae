/*
 * Settable shapes for a response envelope: an integer status, message text, and a nested Data
 * record of name and flags.
 */
namespace Tohirgoo
{
    public class CompaniInfo
    {
        public int status { get; set; }
        public string msg { get; set; }
        public Data data { get; set; }
    }

    public class Data
    {
        public string name { get; set; }
        public bool freeProject { get; set; }
        public bool cityPayer { get; set; }
        public bool vatPayer { get; set; }
        public bool found { get; set; }
        /// <summary>
        /// The registration date stays raw text, and nothing here parses it.
        /// </summary>
        public string vatpayerRegisteredDate { get; set; }
        public bool isGovernment { get; set; }
    }
}
