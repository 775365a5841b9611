/*
 * Integration tests for the member entry user: the entry page's lists, the two JSON endpoints that
 * fill the amount lists, and adding a member. Each test signs in as the member user. Member builds
 * a full form post keyed by the UserIndex field names. Options flattens an endpoint's JSON into
 * value=text strings. MembersOnPlan counts a plan's members from the insurance form, so an insert
 * can be checked against that count.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;
using static TALNERIX_WEB.Tests.Portal;

namespace TALNERIX_WEB.Tests
{
    public class MemberEntryTests
    {
        /// <summary>
        /// A complete entry where only the name, birth date and coverage plan vary; the unused
        /// beneficiary slots are posted empty, as the form would post them.
        /// </summary>
        private static (string, string)[] Member(string name, string dob, string plan) => new[]
        {
            ("IP_MEMBER_NAME", name), ("IP_MEMBER_ID_TYPE", "2"), ("IP_MEMBER_ID_NUMBER", "P-778"),
            ("IP_MEMBER_DOB", dob), ("IP_MEMBER_GENDER", "2"), ("IP_MEMBER_NATIONALITY", "3"),
            ("IP_MEMBER_OCCUPATION", "Clerk"), ("IP_MEMBER_EMP_SPOU", "Employee"), ("IP_MEMBER_RELATED_EMP_NAME", ""),
            ("IP_MEMBER_EMP_CATEGORY", "3"), ("IP_MEMBER_SALARY", "4500000"), ("IP_MEMBER_COVERAGE_PLAN", plan),
            ("IP_MEMBER_GTL", "Plan 2"), ("IP_MEMBER_GADD", "2"), ("IP_MEMBER_GAHIB", "250,000"),
            ("IP_MEMBER_EFFECTIVE_DATE", "2026-01-01"), ("IP_MEMBER_EMPLOYEEMENT_DATE", "2021-03-15"),
            ("IP_MEMBER_BENEFICIARY_1", "Noy"), ("IP_MEMBER_PROPORTION_1", "100"), ("IP_MEMBER_BENEFICIARY_REL_1", "2"),
            ("IP_MEMBER_BENEFICIARY_2", ""), ("IP_MEMBER_PROPORTION_2", ""), ("IP_MEMBER_BENEFICIARY_REL_2", ""),
            ("IP_MEMBER_BENEFICIARY_3", ""), ("IP_MEMBER_PROPORTION_3", ""), ("IP_MEMBER_BENEFICIARY_REL_3", ""),
            ("IP_MEMBER_PHONE", "020 1234"), ("IP_MEMBER_EMAIL", "noy@example.la")
        };

        private static async Task<string[]> Options(HttpClient client, string url)
        {
            // Expects a JSON array of objects with value and text, e.g. {"value":"Plan
            // 1","text":"15,000,000"} becomes "Plan 1=15,000,000".
            var items = JsonDocument.Parse(await client.GetStringAsync(url)).RootElement.EnumerateArray();
            return items.Select(i => i.GetProperty("value").GetString() + "=" + i.GetProperty("text").GetString()).ToArray();
        }

        // The number of members on a plan, as the insurance form's script reads it from PackageDetails.
        private static async Task<int> MembersOnPlan(HttpClient client, int plan)
        {
            var page = await client.GetStringAsync("/Home/InsuranceForm");
            // 20 is the length of the marker text itself, so start points just past the equals
            // sign.
            var start = page.IndexOf("var PackageDetails =") + 20;
            // The JSON array ends where its script line ends with a semicolon and CRLF.
            var details = JsonDocument.Parse(page.Substring(start, page.IndexOf(";\r\n", start) - start)).RootElement;
            return details.EnumerateArray().Where(p => p.GetProperty("plan").GetInt32() == plan)
                          .Select(p => int.Parse(p.GetProperty("total").GetString())).SingleOrDefault();
        }

        [Fact]
        public async Task UserIndexShowsEveryListFilled()
        {
            var page = await (await MemberEntry()).GetStringAsync("/Home/UserIndex");
            foreach (var list in new[] { "IP_MEMBER_ID_TYPE\" name", "IP_MEMBER_GENDER\" name", "IP_MEMBER_NATIONALITY\" name",
                                         "IP_MEMBER_EMP_CATEGORY\" name", "Package\" required", "IP_MEMBER_COVERAGE_PLAN\" name",
                                         "IP_MEMBER_BENEFICIARY_REL_3\" name" })
            {
                // The text after each id tells a named list apart from the Package list, which has
                // required right after its id instead of a name.
                Assert.Contains("<select class=\"form-control\" id=\"" + list, page);
            }
            foreach (var option in new[] { "\"3\">Family Book<", "\"2\">Female<", "\"3\">Vietnamese<", "\"3\">Staff<",
                                           "\"2\">Package B<", "\"5\">Plan 5<", "\"4\">Sibling<", "\"Spouse\">Spouse<",
                                           "\"\">-- Select Employee/Spouse* --<", "\"\">-- Select Category* --<", "\"\">-- Select Package* --<",
                                           "\"\">-- Select Relationship I* --<", "\"\">-- Select Relationship II --<", "\"\">-- Select Relationship III --<",
                                           "\"\">-- Select Basic Plan(GTL)* --<", "\"\">-- Select GADD RIDER AMOUNT* --<", "\"\">-- Select RIDER(GAHIB)* --<" })
            {
                Assert.Contains("<option value=" + option, page);
            }
            // Sibling must appear once in each of the three relationship lists, so splitting on it
            // gives four parts.
            Assert.Equal(3, page.Split("\"4\">Sibling<").Length - 1);
            // GAHIBData is embedded in the page as JSON for the Package handler.
            Assert.Contains("{\"plan_id\":\"2\",\"pack_id\":\"2\",\"plan_value\":\"250,000\"}", page);
        }

        [Fact]
        public async Task GetPlanValuesListsThePackagesBasicPlanAmounts()
        {
            var client = await MemberEntry();
            Assert.Equal(new[] { "Plan 1=15,000,000", "Plan 2=25,000,000" }, await Options(client, "/Home/GetPlanValues?IP_ID_PKG=2"));
        }

        [Fact]
        public async Task GetPackageValuesListsThePlansGaddAmountsByPackage()
        {
            var client = await MemberEntry();
            Assert.Equal(new[] { "1=10,000,000", "2=5,000,000" }, await Options(client, "/Home/GetPackageValues?ID_PLAN=1"));
        }

        [Fact]
        public async Task AddedMemberAppearsInMemberListAndPlanCounts()
        {
            var client = await MemberEntry();
            var before = await MembersOnPlan(client, 2);
            var name = "Member " + Guid.NewGuid().ToString("N");

            // The reply is the text true when the insert worked.
            Assert.Equal("true", await Post(client, "/Home/InsertNewMemberList", Member(name, "1991-07-09", "2")));

            var list = await client.GetStringAsync("/Home/MemberList");
            // Cuts the page at the unique name so the checks below read only this member's row
            // onward.
            var row = list.Substring(list.IndexOf(name));
            // Lookup ids come back as names here: ID type 2 as Passport, and later gender 2 as
            // Female, nationality 3 as Vietnamese and relationship 2 as Child.
            Assert.StartsWith(name + "</td><td>Passport</td><td>P-778</td>", row);
            // The birth date 1991-07-09 is listed as 09/07/1991.
            Assert.Contains("<td>09/07/1991</td><td>Female</td><td>Vietnamese</td>", row);
            Assert.Contains("<td>Plan 2</td><td>Plan 2</td><td>15,000,000</td><td>250,000</td>", row);
            Assert.Contains("<td>Noy</td><td>100</td><td>Child</td>", row);
            // The member was posted on coverage plan 2, so that plan's total rises by one.
            Assert.Equal(before + 1, await MembersOnPlan(client, 2));
        }

        [Fact]
        public async Task BadDateComesBackAsTheDatabaseMessage()
        {
            var client = await MemberEntry();
            var name = "Member " + Guid.NewGuid().ToString("N");
            var answer = await Post(client, "/Home/InsertNewMemberList", Member(name, "1991-02-30", "1"));
            // The database rejects February 30 and its message is the reply; the member name must
            // then be absent from the list.
            Assert.StartsWith("Incorrect date value: '1991-02-30'", answer);
            Assert.DoesNotContain(name, await client.GetStringAsync("/Home/MemberList"));
        }
    }
}
