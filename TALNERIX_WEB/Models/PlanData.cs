namespace ElnoTix.Models
{
    /// <summary>
    /// An amount that a package offers for a plan (PROC_GET_ALL_DROPDOWN_DATA's GTL and GAHIB rows).
    /// </summary>
    public class PlanData
    {
        public string plan_id { get; set; }
        public string pack_id { get; set; }
        public string plan_value { get; set; }
    }
}
