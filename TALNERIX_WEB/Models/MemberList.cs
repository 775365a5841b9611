/*
 * Holds one listed member as plain properties. Only member_id is numeric; dates, salary, plan
 * amounts and proportions are all kept as text.
 */
namespace ElnoTix.Models
{
    /// <summary>
    /// A row of member_data_view, as HomeController.MemberList reads it.
    /// </summary>
    public class MemberList
    {
        public int member_id { get; set; }
        public string member_name { get; set; }
        public string nationalid_value { get; set; }
        public string member_id_number { get; set; }
        /// <summary>
        /// Because member_dob is text, any date formatting happens where the row is read, not in
        /// this class.
        /// </summary>
        public string member_dob { get; set; }
        public string gender_value { get; set; }
        public string nationality_value { get; set; }
        public string member_occupation { get; set; }
        public string member_emp_spou { get; set; }
        public string member_related_emp_name { get; set; }
        public string emp_categoty_value { get; set; }
        public string plan_name { get; set; }
        /// <summary>
        /// GTL, GADD and GAHIB are strings, so amounts such as 250,000 keep their separators and
        /// are never summed here.
        /// </summary>
        public string GTL { get; set; }
        public string GADD { get; set; }
        public string GAHIB { get; set; }
        public string member_salary { get; set; }
        public string member_effective_date { get; set; }
        public string member_employeement_date { get; set; }
        /// <summary>
        /// Three beneficiary slots, each holding a name, a proportion and a relationship, match the
        /// three groups on the entry form.
        /// </summary>
        public string member_beneficiary_1 { get; set; }
        public string member_proportion_1 { get; set; }
        public string member_befeficiary_rela_1 { get; set; }
        public string member_beneficiary_2 { get; set; }
        public string member_proportion_2 { get; set; }
        public string member_befeficiary_rela_2 { get; set; }
        public string member_beneficiary_3 { get; set; }
        public string member_proportion_3 { get; set; }
        public string member_befeficiary_rela_3 { get; set; }
        public string member_phone_number { get; set; }
        public string member_email { get; set; }
    }
}
