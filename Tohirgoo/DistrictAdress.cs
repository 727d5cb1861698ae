/*
 * Settable shapes for a status-and-message envelope whose data is an array of Datum entries, each
 * pairing branch and sub-branch codes with names.
 */
namespace Tohirgoo
{
    public class DistrictAdress
    {
        public string msg { get; set; }
        public int status { get; set; }
        public Datum[] data { get; set; }
    }

    public class Datum
    {
        public string branchCode { get; set; }
        public string branchName { get; set; }
        public string subBranchCode { get; set; }
        public string subBranchName { get; set; }
    }
}
