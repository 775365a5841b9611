namespace ElnoTix.Models
{
    /// <summary>
    /// A plan that the organization's members are on (get_org_pkg_dtls). The insurance form's
    /// script reads it as plan, gtl, gadd, gahib and total; plan stays a number for jQuery.inArray.
    /// </summary>
    public class PackageList
    {
        public int PLAN { get; set; }
        public string GTL { get; set; }
        public string GADD { get; set; }
        public string GAHIB { get; set; }
        public string Total { get; set; }
    }
}
