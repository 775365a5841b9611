/*
 * Serves session-gated MVC pages and form endpoints that read and write organization, package,
 * member and application records through MySQL stored procedures and one view. Each action that
 * uses the session first reads "username" and, when it is empty, either redirects to Account/Login
 * or returns an expiry string. Queries and writes scoped to one organization then take its id from
 * "user_organization_id". Page actions open a MySqlConnection from the EF context's connection
 * string, pass it to the Get...Details helpers, and hand the mapped rows to views through ViewBag.
 * The POST actions bind form fields to procedure parameters and read an @OP_ERROR_MSG output,
 * where an empty value means success, then reply with plain strings; ApplicationDataInsert also
 * writes the uploaded signature and stamp to disk once the new application id is known.
 */
using System;
using ElnoTix.Models;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Logging;
using MySqlConnector;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Hosting;

namespace ElnoTix.Controllers
{
    public class HomeController : Controller
    {
        private readonly ILogger<HomeController> _logger;
        /// <summary>
        /// Used only to obtain the connection string; all data access below goes through
        /// MySqlConnector commands built by hand, not EF queries.
        /// </summary>
        private MyDBContext myDbcontext;
        /// <summary>
        /// Supplies ContentRootPath, the base directory under which SaveApplicationFile writes
        /// uploaded application files.
        /// </summary>
        private IWebHostEnvironment environment;
		
		/// <summary>
		/// Dependencies arrive through ASP.NET Core dependency injection; the context and
		/// environment are kept in fields for the actions handling this request.
		/// </summary>
		public HomeController(ILogger<HomeController> logger, MyDBContext Context, IWebHostEnvironment Environment)
        {
            myDbcontext = Context;
            environment = Environment;
        }

        /// <summary>
        /// Landing page: visitors without a session go to login, users whose stored type is 2 go to
        /// UserIndex, and everyone else gets the Index view.
        /// </summary>
        public IActionResult Index()
        {
			// The username key doubles as the login marker: a null or empty value means there is
			// no signed-in session.
			var session = HttpContext.Session.GetString("username");

            if (string.IsNullOrEmpty(session))
            {
                return RedirectToAction("Login", "Account");
            }
            else
            {
                // GetInt32 returns null when the key is missing, and Convert.ToInt32 turns that
                // null into 0. Only a stored user type of exactly 2 is redirected; every other
                // value, including a missing one, falls through to the view.
                if (Convert.ToInt32(HttpContext.Session.GetInt32("user_type_id")) == 2)
                {
                    return RedirectToAction("UserIndex", "Home");
                }

                return View();
            }
        }

        /// <summary>
        /// Lists every member row of the session organization along with the organization's name,
        /// quote number and effective date, all passed to the view through ViewBag.
        /// </summary>
        public IActionResult MemberList()
        {
            var session = HttpContext.Session.GetString("username");

            if (string.IsNullOrEmpty(session))
            {
                return RedirectToAction("Login", "Account");
            }
            else
            {
                // One fresh connection serves both the member query and the quotation lookup
                // below; the using block closes it after the ViewBag values are set.
                using (MySqlConnection lconn = new MySqlConnection
                                                            (myDbcontext.Database.GetDbConnection().ConnectionString))
                {
                    // A missing organization id becomes 0 here, so the query runs with id_org = 0
                    // rather than throwing.
                    int ID_ORG = Convert.ToInt32(HttpContext.Session.GetInt32("user_organization_id"));
                    
                    lconn.Open();

                    using (MySqlCommand lcmd = new MySqlCommand())
                    {
                        lcmd.Connection = lconn;
                        // The organization id is sent as the bound parameter @id_org instead of
                        // being concatenated into the SQL text.
                        lcmd.CommandText = "SELECT * FROM talnerix_gpdb.member_data_view WHERE id_org=@id_org";
                        lcmd.Parameters.AddWithValue("@id_org", ID_ORG);
                        DataTable DT = new DataTable();
                        using (MySqlDataAdapter Da = new MySqlDataAdapter(lcmd))
                        {
                            // Fill executes the query and adds one DataTable row per view row,
                            // with column names matching the view's columns read below.
                            Da.Fill(DT);
                        }

                        List<MemberList> MList = new List<MemberList>();

                        if (DT.Rows.Count > 0)
                        {
                            foreach (DataRow dr in DT.Rows)
                            {
                                // Each row is mapped field by field to strings for display.
                                // member_id goes through ToString and then Convert.ToInt32. The
                                // three date columns are reparsed with DateTime.Parse under the
                                // server's current culture and rewritten day first as dd/MM/yyyy.
                                // A NULL date column becomes an empty string, which DateTime.Parse
                                // rejects with a FormatException, so each listed member needs all
                                // three dates set.
                                var MemberList = new MemberList()
                                {
                                    member_id = Convert.ToInt32(dr["member_id"].ToString()),
                                    member_name = dr["member_name"].ToString(),
                                    nationalid_value = dr["nationalid_value"].ToString(),
                                    member_id_number = dr["member_id_number"].ToString(),
                                    member_dob = DateTime.Parse(dr["member_dob"].ToString()).ToString("dd/MM/yyyy"),
                                    gender_value = dr["gender_value"].ToString(),
                                    nationality_value = dr["nationality_value"].ToString(),
                                    member_occupation = dr["member_occupation"].ToString(),
                                    member_emp_spou = dr["member_emp_spou"].ToString(),
                                    member_related_emp_name = dr["member_related_emp_name"].ToString(),
                                    emp_categoty_value = dr["emp_categoty_value"].ToString(),
                                    plan_name = dr["plan_name"].ToString(),
                                    GTL = dr["GTL"].ToString(),
                                    GADD = dr["GADD"].ToString(),
                                    GAHIB = dr["GAHIB"].ToString(),
                                    member_salary = dr["member_salary"].ToString(),
                                    member_effective_date = DateTime.Parse(dr["member_effective_date"].ToString()).ToString("dd/MM/yyyy"),
                                    member_employeement_date = DateTime.Parse(dr["member_employeement_date"].ToString()).ToString("dd/MM/yyyy"),
                                    member_beneficiary_1 = dr["member_beneficiary_1"].ToString(),
                                    member_proportion_1 = dr["member_proportion_1"].ToString(),
                                    member_befeficiary_rela_1 = dr["member_befeficiary_rela_1"].ToString(),
                                    member_beneficiary_2 = dr["member_beneficiary_2"].ToString(),
                                    member_proportion_2 = dr["member_proportion_2"].ToString(),
                                    member_befeficiary_rela_2 = dr["member_befeficiary_rela_2"].ToString(),
                                    member_beneficiary_3 = dr["member_beneficiary_3"].ToString(),
                                    member_proportion_3 = dr["member_proportion_3"].ToString(),
                                    member_befeficiary_rela_3 = dr["member_befeficiary_rela_3"].ToString(),
                                    member_phone_number = dr["member_phone_number"].ToString(),
                                    member_email = dr["member_email"].ToString()
                                    
                                };

                                MList.Add(MemberList);
                            }
                        }
                        // Set even when the organization has no members, so the view always
                        // receives a list, possibly empty.
                        ViewBag.MemberListDetails = MList;
                    }
                    // Reuses the still-open connection; the helper neither opens nor disposes it,
                    // so ownership stays with this using block.
                    DataTable dt = GetOrgQuotationDateDetails(lconn, ID_ORG);
                    if (dt.Rows.Count > 0)
                    {
                        // Each pass overwrites the same three ViewBag entries, so with several
                        // rows the last one wins; with no rows, CompanyName, QuoNum and Date are
                        // never set.
                        foreach (DataRow dr in dt.Rows)
                        {
                            ViewBag.CompanyName = dr["org_name"].ToString();
                            ViewBag.QuoNum = dr["appl_quote_num"].ToString();
                            // Same parsing rule as the member dates: an empty effective date
                            // throws a FormatException instead of leaving Date blank.
                            ViewBag.Date = DateTime.Parse(dr["appl_effective_date"].ToString()).ToString("dd/MM/yyyy");
                        }
                    }
                }
            }

            return View();
        }

        /// <summary>
        /// Runs get_org_quo_date_dtls for one organization on a connection owned by the caller and
        /// returns its rows, possibly none. MemberList reads org_name, appl_quote_num and
        /// appl_effective_date from the result.
        /// </summary>
        public DataTable GetOrgQuotationDateDetails(MySqlConnection lconn, int IP_ID_ORG)
        {
            DataTable DT = new DataTable();
            using (MySqlCommand lcmd = new MySqlCommand())
            {
                lcmd.Connection = lconn;
                lcmd.CommandText = "TALNERIX_GPDB.get_org_quo_date_dtls";
                // CommandType.StoredProcedure makes the command text a schema-qualified procedure
                // name rather than an SQL statement.
                lcmd.CommandType = CommandType.StoredProcedure;
                lcmd.Parameters.AddWithValue("@IP_ID_ORG", IP_ID_ORG);
                using (MySqlDataAdapter Da = new MySqlDataAdapter(lcmd))
                {
                    Da.Fill(DT);
                }
            }
            return DT;
        }

        /// <summary>
        /// Loads the organization's package rows and its detail record for the form page, making
        /// both procedure calls on one connection.
        /// </summary>
        public IActionResult InsuranceForm()
        {

            var session = HttpContext.Session.GetString("username");

            if (string.IsNullOrEmpty(session))
            {
                return RedirectToAction("Login", "Account");
            }
            else
            {
                using (MySqlConnection lconn = new MySqlConnection
                                                       (myDbcontext.Database.GetDbConnection().ConnectionString))
                {
                    lconn.Open();

                    // As in MemberList, a missing organization id is passed on as 0.
                    int ID_ORG = Convert.ToInt32(HttpContext.Session.GetInt32("user_organization_id"));
                    // Each package row becomes a PackageList entry. PLAN must hold integer text,
                    // because Convert.ToInt32 throws a FormatException on anything else, including
                    // the empty string a NULL produces.
                    DataTable dt = GetPackageDetails(lconn, ID_ORG);
                    List<PackageList> PList = new List<PackageList>();
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            var packge = new PackageList()
                            {
                                PLAN = Convert.ToInt32(dr["PLAN"].ToString()),
                                GTL = dr["GTL"].ToString(),
                                GADD = dr["GADD"].ToString(),
                                GAHIB = dr["GAHIB"].ToString(),
                                Total = dr["Total"].ToString()
                            };
                            PList.Add(packge);
                        }
                    }
                    // Assigned even when no packages come back, so the view always gets a list.
                    ViewBag.PackageDetails = PList;

                    // Second call on the same open connection; neither call depends on the other's
                    // result, so their order is free.
                    DataTable DT = GetOrganizationDetails(lconn, ID_ORG);
                    Organization Org = new Organization();
                    if (DT.Rows.Count > 0)
                    {
                        // Every row is copied into the one Organization instance, so the last row
                        // wins. With no rows, the view gets an Organization whose properties were
                        // never assigned.
                        foreach (DataRow dr in DT.Rows)
                        {
                            Org.org_name = dr["org_name"].ToString();
                            Org.org_business_nature = dr["org_business_nature"].ToString();
                            Org.org_telephone = dr["org_telephone"].ToString();
                            Org.org_phone = dr["org_phone"].ToString();
                            Org.org_primary_email = dr["org_primary_email"].ToString();

                            Org.org_Village = dr["org_Village"].ToString();
                            Org.org_province = dr["org_province"].ToString();
                            Org.org_district = dr["org_district"].ToString();
                        }
                    }
                    ViewBag.OrganizationDetails = Org;
                }
                    return View();
            }
        }

        /// <summary>
        /// Returns the organization's package rows from get_org_pkg_dtls. InsuranceForm expects the
        /// columns PLAN, GTL, GADD, GAHIB and Total.
        /// </summary>
        public DataTable GetPackageDetails(MySqlConnection lconn,int IP_ID_ORG)
        {
            DataTable DT = new DataTable();
            using (MySqlCommand lcmd = new MySqlCommand())
            {
                lcmd.Connection = lconn;
                lcmd.CommandText = "TALNERIX_GPDB.get_org_pkg_dtls";
                lcmd.CommandType = CommandType.StoredProcedure;
                lcmd.Parameters.AddWithValue("@IP_ID_ORG", IP_ID_ORG);
                using (MySqlDataAdapter Da = new MySqlDataAdapter(lcmd))
                {
                    Da.Fill(DT);
                }
            }
            return DT;
        }

        /// <summary>
        /// Returns the organization's detail rows from get_org_dtls for InsuranceForm; like the
        /// other helpers, it uses the caller's connection and leaves its open or closed state to
        /// the caller.
        /// </summary>
        public DataTable GetOrganizationDetails(MySqlConnection lconn, int IP_ID_ORG)
        {
            DataTable DT = new DataTable();
            using (MySqlCommand lcmd = new MySqlCommand())
            {
                lcmd.Connection = lconn;
                lcmd.CommandText = "TALNERIX_GPDB.get_org_dtls";
                lcmd.CommandType = CommandType.StoredProcedure;
                lcmd.Parameters.AddWithValue("@IP_ID_ORG", IP_ID_ORG);
                using (MySqlDataAdapter Da = new MySqlDataAdapter(lcmd))
                {
                    Da.Fill(DT);
                }
            }
            return DT;
        }

        /// <summary>
        /// Builds the lookup data for the member entry page from one procedure call that returns
        /// nine result sets.
        /// </summary>
        public IActionResult UserIndex()
        {
            var session = HttpContext.Session.GetString("username");

            if (string.IsNullOrEmpty(session))
            {
                return RedirectToAction("Login", "Account");
            }
            else
            {
                using (MySqlConnection lconn = new MySqlConnection
                                                       (myDbcontext.Database.GetDbConnection().ConnectionString))
                {
                    lconn.Open();

                    using (MySqlCommand lcmd = new MySqlCommand())
                    {
                        lcmd.Connection = lconn;
                        // The procedure is called without parameters, so nothing from the session
                        // reaches it and the lists do not depend on the user's organization.
                        lcmd.CommandText = "TALNERIX_GPDB.PROC_GET_ALL_DROPDOWN_DATA";
                        lcmd.CommandType = CommandType.StoredProcedure;

                        DataSet ds = new DataSet();
                        using (MySqlDataAdapter Da = new MySqlDataAdapter(lcmd))
                        {
                            // Filling a DataSet keeps every result set as its own DataTable, in
                            // the order the procedure emits them.
                            Da.Fill(ds);
                        }

                        // Tables are picked by position, so indexes 0 to 8 must follow the
                        // procedure's result-set order. If fewer than nine sets come back, the
                        // indexer throws before any ViewBag value is set.
                        DataTable NationalID = ds.Tables[0];
                        DataTable Gender = ds.Tables[1];
                        DataTable Nationality = ds.Tables[2];
                        DataTable Employee_Categories = ds.Tables[3];
                        DataTable Employee_Package = ds.Tables[4];
                        DataTable Beneficiary_Relation = ds.Tables[5];
                        DataTable Employee_Plan = ds.Tables[6];
                        DataTable PKG_Plans_GTL = ds.Tables[7];
                        DataTable GAHIB_Plans = ds.Tables[8];

                        // For each SelectListItem, Text is the label shown in a dropdown and Value
                        // is the id string submitted when that option is chosen.
                        List<SelectListItem> NationalIDType = new List<SelectListItem>();
                        List<SelectListItem> GenderType = new List<SelectListItem>();
                        List<SelectListItem> NationalityType = new List<SelectListItem>();
                        List<SelectListItem> EmpCategoryType = new List<SelectListItem>();
                        List<SelectListItem> EmpPackageType = new List<SelectListItem>();
                        List<SelectListItem> EmpRelationshipType = new List<SelectListItem>();
                        List<SelectListItem> PlanType = new List<SelectListItem>();
                        // The GTL and GAHIB lists stay as PlanData records rather than
                        // SelectListItem, so each entry keeps its plan id and package id next to
                        // its value.
                        List<PlanData> PlanTypeGTL = new List<PlanData>();
                        List<PlanData> PlanTypeGAHIB = new List<PlanData>();

                        // The Rows.Count guards here and below only skip an empty loop; an empty
                        // result set still yields an empty list in ViewBag.
                        if (NationalID.Rows.Count > 0)
                        {
                            foreach (DataRow gdr1 in NationalID.Rows)
                            {
                                NationalIDType.Add(new SelectListItem()
                                {
                                    Text = gdr1["nationalid_value"].ToString(),
                                    Value = gdr1["id_nationalid_type"].ToString()
                                });
                            }
                        }

                        if (Gender.Rows.Count > 0)
                        {
                            foreach (DataRow gdr2 in Gender.Rows)
                            {
                                GenderType.Add(new SelectListItem()
                                {
                                    Text = gdr2["gender_value"].ToString(),
                                    Value = gdr2["id_gender"].ToString()
                                });
                            }
                        }

                        if (Nationality.Rows.Count > 0)
                        {
                            foreach (DataRow gdr3 in Nationality.Rows)
                            {
                                NationalityType.Add(new SelectListItem()
                                {
                                    Text = gdr3["nationality_value"].ToString(),
                                    Value = gdr3["id_nationality"].ToString()
                                });
                            }
                        }

                        if (Employee_Categories.Rows.Count > 0)
                        {
                            foreach (DataRow gdr4 in Employee_Categories.Rows)
                            {
                                EmpCategoryType.Add(new SelectListItem()
                                {
                                    Text = gdr4["emp_categoty_value"].ToString(),
                                    Value = gdr4["id_emp_category"].ToString()
                                });
                            }
                        }

                        if (Employee_Package.Rows.Count > 0)
                        {
                            foreach (DataRow gdr5 in Employee_Package.Rows)
                            {
                                EmpPackageType.Add(new SelectListItem()
                                {
                                    Text = gdr5["pkg_name"].ToString(),
                                    Value = gdr5["id_pkg"].ToString()
                                });
                            }
                        }

                        if (Beneficiary_Relation.Rows.Count > 0)
                        {
                            foreach (DataRow gdr6 in Beneficiary_Relation.Rows)
                            {
                                EmpRelationshipType.Add(new SelectListItem()
                                {
                                    Text = gdr6["befeficiary_relation_value"].ToString(),
                                    Value = gdr6["id_befeficiary_relation"].ToString()
                                });
                            }
                        }

                        if (Employee_Plan.Rows.Count > 0)
                        {
                            foreach (DataRow gdr7 in Employee_Plan.Rows)
                            {
                                PlanType.Add(new SelectListItem()
                                {
                                    Text = gdr7["plan_name"].ToString(),
                                    Value = gdr7["id_plan"].ToString()
                                });
                            }
                        }

                        if (PKG_Plans_GTL.Rows.Count > 0)
                        {
                            foreach (DataRow gdr8 in PKG_Plans_GTL.Rows)
                            {
                                // These two result sets use upper-case column names (ID_PLAN,
                                // PACK_ID, PKG_PLAN_VALUE), unlike the lookup sets above, and the
                                // same three columns are read from both.
                                var planData = new PlanData()
                                {
                                    plan_id = gdr8["ID_PLAN"].ToString(),
                                    pack_id = gdr8["PACK_ID"].ToString(),
                                    plan_value = gdr8["PKG_PLAN_VALUE"].ToString()
                                };
                                PlanTypeGTL.Add(planData);
                            }
                        }
                        ViewBag.GTLData = PlanTypeGTL;

                        if (GAHIB_Plans.Rows.Count > 0)
                        {
                            foreach (DataRow gdr9 in GAHIB_Plans.Rows)
                            {
                                var planData = new PlanData()
                                {
                                    plan_id = gdr9["ID_PLAN"].ToString(),
                                    pack_id = gdr9["PACK_ID"].ToString(),
                                    plan_value = gdr9["PKG_PLAN_VALUE"].ToString()
                                };
                                PlanTypeGAHIB.Add(planData);
                            }
                        }
                        ViewBag.GAHIBData = PlanTypeGAHIB;

                        // The seven dropdown lists are published under these ViewBag names, which
                        // the view must use to find them.
                        ViewBag.IDType = NationalIDType;
                        ViewBag.Gender = GenderType;
                        ViewBag.Nationality = NationalityType;
                        ViewBag.EmpCat = EmpCategoryType;
                        ViewBag.Package = EmpPackageType;
                        ViewBag.Relationship = EmpRelationshipType;
                        ViewBag.Plan = PlanType;
                    }
                }
            }
                return View();
        }

        /// <summary>
        /// Returns JSON for one package. Each row of PROC_GET_PLAN_DATA becomes a pair whose Text
        /// is PLAN_VALUE and whose Value is PLAN_NAME, so the value sent back is the name column,
        /// not a numeric id.
        /// </summary>
        public JsonResult GetPlanValues(int IP_ID_PKG)
        {
            using (MySqlConnection lconn = new MySqlConnection
                                                       (myDbcontext.Database.GetDbConnection().ConnectionString))
            {
                lconn.Open();

                using (MySqlCommand lcmd = new MySqlCommand())
                {
                    lcmd.Connection = lconn;
                    lcmd.CommandText = "TALNERIX_GPDB.PROC_GET_PLAN_DATA";
                    lcmd.CommandType = CommandType.StoredProcedure;
                    // IP_ID_PKG comes from model binding; a missing or non-numeric request value
                    // binds as 0 and is passed to the procedure unchanged.
                    lcmd.Parameters.AddWithValue("@IP_ID_PKG", IP_ID_PKG);

                    DataTable dt = new DataTable();
                    using (MySqlDataAdapter da = new MySqlDataAdapter(lcmd))
                    {
                        da.Fill(dt);
                    }

                    List<SelectListItem> PlanValue = new List<SelectListItem>();

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            PlanValue.Add(new SelectListItem()
                            {
                                Text = dr["PLAN_VALUE"].ToString(),
                                Value = dr["PLAN_NAME"].ToString()
                            });
                        }
                    }
                    // Json serializes the list with the application's default serializer settings;
                    // no rows give an empty JSON array.
                    return Json(PlanValue);
                }
            }
        }

        /// <summary>
        /// Counterpart of GetPlanValues keyed by plan: Text is PLAN_VALUE and Value is PACK_ID, so
        /// the value sent back here is a package id.
        /// </summary>
        public JsonResult GetPackageValues(int ID_PLAN)
        {
            using (MySqlConnection lconn = new MySqlConnection
                                                       (myDbcontext.Database.GetDbConnection().ConnectionString))
            {
                lconn.Open();

                using (MySqlCommand lcmd = new MySqlCommand())
                {
                    lcmd.Connection = lconn;
                    lcmd.CommandText = "TALNERIX_GPDB.GET_Package_Data";
                    lcmd.CommandType = CommandType.StoredProcedure;
                    lcmd.Parameters.AddWithValue("@ID_PLAN", ID_PLAN);

                    DataTable dt = new DataTable();
                    using (MySqlDataAdapter da = new MySqlDataAdapter(lcmd))
                    {
                        da.Fill(dt);
                    }

                    List<SelectListItem> PackageValue = new List<SelectListItem>();

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            PackageValue.Add(new SelectListItem()
                            {
                                Text = dr["PLAN_VALUE"].ToString(),
                                Value = dr["PACK_ID"].ToString()
                            });
                        }
                    }
                    return Json(PackageValue);
                }
            }
        }

        /// <summary>
        /// Updates the session organization through PROC_UPDATE_ORG and replies with the literal
        /// string "true" on success or the procedure's message otherwise. The organization id
        /// always comes from the session, never from the form.
        /// </summary>
        [HttpPost]
        public string FormSubmit(string IP_ORG_NAME, string IP_ORG_CONTACT_PERSON, string IP_ORG_BUSINESS_NATURE, string IP_ORG_VILLAGE,
                                string IP_ORG_DISTRICT, string IP_ORG_PROVINCE, string IP_ORG_PRIMARY_EMAIL,
                                string IP_ORG_EMAIL1, string IP_ORG_EMAIL2, string IP_ORG_EMAIL3, string IP_ORG_TELEPHONE, string IP_ORG_PHONE)
        {
            var session = HttpContext.Session.GetString("username");

            if (string.IsNullOrEmpty(session))
            {
                // Because this action returns a string, an expired session is reported as text
                // rather than a redirect; callers must treat any reply other than "true" as
                // failure.
                return "Session expired, please login again";
            }

            int ID_ORG = Convert.ToInt32(HttpContext.Session.GetInt32("user_organization_id"));
            using (MySqlConnection lconn = new MySqlConnection
                                                       (myDbcontext.Database.GetDbConnection().ConnectionString))
            {
                lconn.Open();
                using (MySqlCommand lcmd = new MySqlCommand())
                {
                    lcmd.Connection = lconn;
                    lcmd.CommandText = "TALNERIX_GPDB.PROC_UPDATE_ORG";
                    lcmd.CommandType = CommandType.StoredProcedure;

                    lcmd.Parameters.AddWithValue("@IP_ID_ORG", ID_ORG);
                    lcmd.Parameters.AddWithValue("@IP_ORG_NAME", IP_ORG_NAME);
                    lcmd.Parameters.AddWithValue("@IP_ORG_BUSINESS_NATURE", IP_ORG_BUSINESS_NATURE);
                    lcmd.Parameters.AddWithValue("@IP_ORG_VILLAGE", IP_ORG_VILLAGE);
                    lcmd.Parameters.AddWithValue("@IP_ORG_DISTRICT", IP_ORG_DISTRICT);
                    lcmd.Parameters.AddWithValue("@IP_ORG_PROVINCE", IP_ORG_PROVINCE);
                    lcmd.Parameters.AddWithValue("@IP_ORG_PRIMARY_EMAIL", IP_ORG_PRIMARY_EMAIL);
                    lcmd.Parameters.AddWithValue("@IP_ORG_TELEPHONE", IP_ORG_TELEPHONE);
                    lcmd.Parameters.AddWithValue("@IP_ORG_PHONE", IP_ORG_PHONE);
                    lcmd.Parameters.AddWithValue("@IP_ORG_CONTACT_PERSON", IP_ORG_CONTACT_PERSON);
                    lcmd.Parameters.AddWithValue("@IP_ORG_EMAIL1", IP_ORG_EMAIL1);
                    lcmd.Parameters.AddWithValue("@IP_ORG_EMAIL2", IP_ORG_EMAIL2);
                    lcmd.Parameters.AddWithValue("@IP_ORG_EMAIL3", IP_ORG_EMAIL3);
                    // AddWithValue receives the MySqlDbType enum as its value, and Direction is
                    // then set to Output so the procedure fills the parameter; its value is read
                    // back after execution.
                    lcmd.Parameters.AddWithValue("@OP_ERROR_MSG", MySqlDbType.String).
                        Direction = ParameterDirection.Output;

                    // Database errors surface as MySqlException and are not caught here, so they
                    // propagate out of the action.
                    lcmd.ExecuteNonQuery();
                    object ERR_MSG = lcmd.Parameters["@OP_ERROR_MSG"].Value;

                    // Convert.ToString maps both null and DBNull to an empty string, so a
                    // procedure that leaves the message unset counts as success.
                    if (Convert.ToString(ERR_MSG) == "")
                    {
                        return "true";
                    }
                    else
                    {
                        return Convert.ToString(ERR_MSG);
                    }

                }
            }
        }

        /// <summary>
        /// Creates an application for the session organization, then stores the uploaded signature
        /// and stamp. Replies are comma-separated: on success, the new application id followed by a
        /// comma and a space; on failure, 0, a comma and the error text.
        /// </summary>
        [HttpPost]
        public string ApplicationDataInsert(string IP_APPL_EFFECTIVE_DATE, string IP_APPL_QUOTE_NUM,
                                            int IP_PAYMENT_MODE, int IP_APPL_OTR_GP_INSUR, string IP_APPL_OTR_GP_INS_NAME,
                                            string IP_APPL_OTR_INS_TERMINATION_DT, string IP_APPL_APPLICANT_NAME, string IP_APPL_APPLICANT_POSITION,
                                            string IP_APPLICATION_DATE, string IP_APPL_APPLICANT_SIGNATURE_FILE, string IP_APPL_COMPANY_STAMP_FILE,
                                            IFormFile Signature, IFormFile Stamp)
        {
            var session = HttpContext.Session.GetString("username");

            if (string.IsNullOrEmpty(session))
            {
                // Session expiry uses the same 0-prefixed failure shape as a procedure error.
                return "0,Session expired, please login again";
            }

            int ID_ORG = Convert.ToInt32(HttpContext.Session.GetInt32("user_organization_id"));
            using (MySqlConnection lconn = new MySqlConnection
                                                      (myDbcontext.Database.GetDbConnection().ConnectionString))
            {
                lconn.Open();
                using (MySqlCommand lcmd = new MySqlCommand())
                {
                    lcmd.Connection = lconn;
                    lcmd.CommandText = "TALNERIX_GPDB.PROC_CREATE_APPLICATION";
                    lcmd.CommandType = CommandType.StoredProcedure;

                    lcmd.Parameters.AddWithValue("@IP_ID_ORG", ID_ORG);
                    lcmd.Parameters.AddWithValue("@IP_APPL_EFFECTIVE_DATE", IP_APPL_EFFECTIVE_DATE);
                    lcmd.Parameters.AddWithValue("@IP_APPL_QUOTE_NUM", IP_APPL_QUOTE_NUM);
                    // IP_PAYMENT_MODE and IP_APPL_OTR_GP_INSUR are ints from model binding, so a
                    // missing or non-numeric form value reaches the procedure as 0. The date
                    // fields are passed as the submitted strings.
                    lcmd.Parameters.AddWithValue("@IP_PAYMENT_MODE", IP_PAYMENT_MODE);
                    lcmd.Parameters.AddWithValue("@IP_APPL_OTR_GP_INSUR", IP_APPL_OTR_GP_INSUR);
                    lcmd.Parameters.AddWithValue("@IP_APPL_OTR_GP_INS_NAME", IP_APPL_OTR_GP_INS_NAME);
                    lcmd.Parameters.AddWithValue("@IP_APPL_OTR_INS_TERMINATION_DT", IP_APPL_OTR_INS_TERMINATION_DT);
                    lcmd.Parameters.AddWithValue("@IP_APPL_APPLICANT_NAME", IP_APPL_APPLICANT_NAME);
                    lcmd.Parameters.AddWithValue("@IP_APPL_APPLICANT_POSITION", IP_APPL_APPLICANT_POSITION);
                    lcmd.Parameters.AddWithValue("@IP_APPLICATION_DATE", IP_APPLICATION_DATE);
                    // These file-name strings go to the database exactly as sent. They are
                    // separate from the Signature and Stamp uploads, whose own file names decide
                    // what is written to disk.
                    lcmd.Parameters.AddWithValue("@IP_APPL_APPLICANT_SIGNATURE_FILE", IP_APPL_APPLICANT_SIGNATURE_FILE);
                    lcmd.Parameters.AddWithValue("@IP_APPL_COMPANY_STAMP_FILE", IP_APPL_COMPANY_STAMP_FILE);

                    // Both outputs, the new application id and the error text, are registered
                    // before execution and read after ExecuteNonQuery.
                    lcmd.Parameters.AddWithValue("@ID_APPLICATION", MySqlDbType.Int32).
                        Direction = ParameterDirection.Output;

                    lcmd.Parameters.AddWithValue("@OP_ERROR_MSG", MySqlDbType.String).
                        Direction = ParameterDirection.Output;

                    lcmd.ExecuteNonQuery();

                    // ToString on a DBNull value yields an empty string, which the check below
                    // treats as success.
                    string ERR_MSG = lcmd.Parameters["@OP_ERROR_MSG"].Value.ToString();

                    if (ERR_MSG == "")
                    {
                        // Files are saved only after the procedure reports no error, so a failed
                        // insert writes nothing to disk; if saving throws, the exception leaves
                        // the action after the procedure has already run. For example, with id 42
                        // the signature lands in uploads/42/Signature and the reply is "42, ".
                        string ID_APPLICATION = Convert.ToString(lcmd.Parameters["@ID_APPLICATION"].Value);
                        SaveApplicationFile(ID_APPLICATION, "Signature", Signature);
                        SaveApplicationFile(ID_APPLICATION, "Stamp", Stamp);
                        // The trailing comma and space keep the success reply in the same
                        // two-field shape as the failure reply, with an empty message field.
                        return ID_APPLICATION+", ";
                    }
                    else
                    {
                        return "0,"+ERR_MSG;
                    }
                }
            }
        }

        // The file goes to uploads/<application id>/<part>/ under the content root, under its own name.
        private void SaveApplicationFile(string ID_APPLICATION, string part, IFormFile file)
        {
            // A missing upload is skipped, so either file may be omitted without error.
            if (file == null)
            {
                return;
            }
            // ID_APPLICATION is the id string returned by the procedure, so each application gets
            // its own subtree with one folder per part.
            string folder = Path.Combine(environment.ContentRootPath, "uploads", ID_APPLICATION, part);
            // CreateDirectory builds every missing level and does nothing when the folder already
            // exists.
            Directory.CreateDirectory(folder);
            // Path.GetFileName keeps only the last segment of the client-supplied name, so a name
            // like a/b/sign.png is written as sign.png. File.Create replaces any existing file
            // with that name in the folder.
            using (FileStream stream = System.IO.File.Create(Path.Combine(folder, Path.GetFileName(file.FileName))))
            {
                // CopyTo writes the whole upload synchronously before the using block closes the
                // stream.
                file.CopyTo(stream);
            }
        }

        /// <summary>
        /// Adds one member for the session organization through PROC_CREATE_APPL_MEMBER and replies
        /// "true" or the procedure's message. The member is passed the organization id, not an
        /// application id.
        /// </summary>
        [HttpPost]
        public string InsertNewMemberList(string IP_MEMBER_NAME, int IP_MEMBER_ID_TYPE, string IP_MEMBER_ID_NUMBER,
                                            string IP_MEMBER_DOB, int IP_MEMBER_GENDER, int IP_MEMBER_NATIONALITY, string IP_MEMBER_OCCUPATION,
                                            string IP_MEMBER_EMP_SPOU, string IP_MEMBER_RELATED_EMP_NAME, int IP_MEMBER_EMP_CATEGORY, string IP_MEMBER_GADD,
                                            int IP_MEMBER_COVERAGE_PLAN, string IP_MEMBER_GAHIB, string IP_MEMBER_GTL, string IP_MEMBER_SALARY,
                                            string IP_MEMBER_EFFECTIVE_DATE, string IP_MEMBER_EMPLOYEEMENT_DATE, string IP_MEMBER_BENEFICIARY_1, int IP_MEMBER_PROPORTION_1,
                                            string IP_MEMBER_BENEFICIARY_REL_1, string IP_MEMBER_BENEFICIARY_2, int IP_MEMBER_PROPORTION_2,
                                            string IP_MEMBER_BENEFICIARY_REL_2, string IP_MEMBER_BENEFICIARY_3, int IP_MEMBER_PROPORTION_3, string IP_MEMBER_BENEFICIARY_REL_3,
                                            string IP_MEMBER_PHONE, string IP_MEMBER_EMAIL)
        {
            var session = HttpContext.Session.GetString("username");

            if (string.IsNullOrEmpty(session))
            {
                // Same expiry reply style as FormSubmit: any text other than "true" means the
                // member was not added.
                return "Session expired, please login again";
            }

            int ID_ORG = Convert.ToInt32(HttpContext.Session.GetInt32("user_organization_id"));
            using (MySqlConnection lconn = new MySqlConnection
                                                       (myDbcontext.Database.GetDbConnection().ConnectionString))
            {
                lconn.Open();
                using (MySqlCommand lcmd = new MySqlCommand())
                {
                    lcmd.Connection = lconn;
                    lcmd.CommandText = "TALNERIX_GPDB.PROC_CREATE_APPL_MEMBER";
                    lcmd.CommandType = CommandType.StoredProcedure;

                    lcmd.Parameters.AddWithValue("@IP_ID_ORG", ID_ORG);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_NAME", IP_MEMBER_NAME);
                    // The id type, gender, nationality, category, coverage plan and the three
                    // proportions are ints, so missing or non-numeric form values reach the
                    // procedure as 0. The remaining fields, dates included, are passed as the
                    // submitted strings.
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_ID_TYPE", IP_MEMBER_ID_TYPE);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_ID_NUMBER", IP_MEMBER_ID_NUMBER);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_DOB", IP_MEMBER_DOB);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_GENDER", IP_MEMBER_GENDER);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_NATIONALITY", IP_MEMBER_NATIONALITY);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_OCCUPATION", IP_MEMBER_OCCUPATION);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_EMP_SPOU", IP_MEMBER_EMP_SPOU);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_RELATED_EMP_NAME", IP_MEMBER_RELATED_EMP_NAME);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_EMP_CATEGORY", IP_MEMBER_EMP_CATEGORY);

                    lcmd.Parameters.AddWithValue("@IP_MEMBER_GTL", IP_MEMBER_GTL);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_GADD", IP_MEMBER_GADD);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_GAHIB", IP_MEMBER_GAHIB);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_COVERAGE_PLAN", IP_MEMBER_COVERAGE_PLAN);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_SALARY", IP_MEMBER_SALARY);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_EFFECTIVE_DATE", IP_MEMBER_EFFECTIVE_DATE);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_EMPLOYEEMENT_DATE", IP_MEMBER_EMPLOYEEMENT_DATE);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_BENEFICIARY_1", IP_MEMBER_BENEFICIARY_1);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_PROPORTION_1", IP_MEMBER_PROPORTION_1);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_BENEFICIARY_REL_1", IP_MEMBER_BENEFICIARY_REL_1);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_BENEFICIARY_2", IP_MEMBER_BENEFICIARY_2);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_PROPORTION_2", IP_MEMBER_PROPORTION_2);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_BENEFICIARY_REL_2", IP_MEMBER_BENEFICIARY_REL_2);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_BENEFICIARY_3", IP_MEMBER_BENEFICIARY_3);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_PROPORTION_3", IP_MEMBER_PROPORTION_3);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_BENEFICIARY_REL_3", IP_MEMBER_BENEFICIARY_REL_3);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_PHONE", IP_MEMBER_PHONE);
                    lcmd.Parameters.AddWithValue("@IP_MEMBER_EMAIL", IP_MEMBER_EMAIL);

                    // The output parameters are registered before execution so the procedure has
                    // somewhere to write them.
                    lcmd.Parameters.AddWithValue("@OP_ID_APPL_MEMBER", MySqlDbType.Int32).
                        Direction = ParameterDirection.Output;

                    lcmd.Parameters.AddWithValue("@OP_ERROR_MSG", MySqlDbType.String).
                        Direction = ParameterDirection.Output;

                    lcmd.ExecuteNonQuery();

                    // An empty message, including one that came back as DBNull, means the member
                    // was accepted.
                    string ERR_MSG = lcmd.Parameters["@OP_ERROR_MSG"].Value.ToString();

                    if (ERR_MSG == "")
                    {
                        return "true";
                    }
                    else
                    {
                        return ERR_MSG;
                    }
                }
            }
        }

        public IActionResult Privacy()
        {
            return View();
        }

        /// <summary>
        /// NoStore with Location None keeps error responses out of every cache, so each error page
        /// shows its own request id.
        /// </summary>
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error()
        {
            // Uses the current Activity id when one exists, otherwise the request's
            // TraceIdentifier, so the page always has an id to show.
            return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
        }
    }
}
