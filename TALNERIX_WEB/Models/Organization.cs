namespace ElnoTix.Models
{
    /// <summary>
    /// The organization's details (get_org_dtls) that fill Part A of the insurance form.
    /// </summary>
    public class Organization
    {
        public string org_name { get; set; }
        public string org_business_nature { get; set; }
        public string org_telephone { get; set; }
        public string org_phone { get; set; }
        public string org_primary_email { get; set; }
        public string org_Village { get; set; }
        public string org_province { get; set; }
        public string org_district { get; set; }
    }
}
