/*
 * Integration tests for the company user's pages, run over HTTP against the app and the shared
 * database. They cover saving organization details, submitting an application with uploaded files,
 * and the privacy, error and exception pages. Company and Application build the posted field
 * lists, and each signed-in test gets its session from Portal. Database failures come back as the
 * body of a 200 reply, which the tests match by message text.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MySqlConnector;
using Xunit;
using static TALNERIX_WEB.Tests.Portal;

namespace TALNERIX_WEB.Tests
{
    public class CompanyPagesTests
    {
        /// <summary>
        /// Organization form fields; only the name varies, so a test can save a unique name and
        /// then restore the seeded one.
        /// </summary>
        private static (string, string)[] Company(string name) => new[]
        {
            ("IP_ORG_NAME", name), ("IP_ORG_CONTACT_PERSON", "Somchai"), ("IP_ORG_BUSINESS_NATURE", "Trading"),
            ("IP_ORG_VILLAGE", "Ban Phonxay"), ("IP_ORG_DISTRICT", "Xaysetha"), ("IP_ORG_PROVINCE", "Vientiane Capital"),
            ("IP_ORG_PRIMARY_EMAIL", "hr@demo-trading.la"), ("IP_ORG_EMAIL1", ""), ("IP_ORG_EMAIL2", ""), ("IP_ORG_EMAIL3", ""),
            ("IP_ORG_TELEPHONE", "021 123 456"), ("IP_ORG_PHONE", "020 5555 1234")
        };

        /// <summary>
        /// Application form fields with payment mode 2; the effective date is a parameter so one
        /// test can pass an impossible date.
        /// </summary>
        private static (string, string)[] Application(string effectiveDate, string quote) => new[]
        {
            ("IP_APPL_EFFECTIVE_DATE", effectiveDate), ("IP_APPL_QUOTE_NUM", quote), ("IP_PAYMENT_MODE", "2"),
            ("IP_APPL_OTR_GP_INSUR", "1"), ("IP_APPL_OTR_GP_INS_NAME", "Other Insurer"), ("IP_APPL_OTR_INS_TERMINATION_DT", "2025-12-31"),
            ("IP_APPLICATION_DATE", "2026-02-20"), ("IP_APPL_APPLICANT_SIGNATURE_FILE", "sign.png"),
            ("IP_APPL_COMPANY_STAMP_FILE", "stamp.png"), ("IP_APPL_APPLICANT_NAME", "Somchai"), ("IP_APPL_APPLICANT_POSITION", "Director")
        };

        [Fact]
        public async Task SavedCompanyDetailsShowInTheInsuranceForm()
        {
            var client = await Portal.Company();
            // The GUID suffix makes the name unique, so finding it in the page proves this save
            // was read back.
            var name = "Trading " + Guid.NewGuid().ToString("N");
            try
            {
                Assert.Equal("true", await Post(client, "/Home/FormSubmit", Company(name)));
                var form = await client.GetStringAsync("/Home/InsuranceForm");
                Assert.Contains("content: \"\";", form);
                // OrganizationDetails is embedded as JSON, so property order and the stored values
                // must match exactly.
                Assert.Contains("var OrganizationDetails ={\"org_name\":\"" + name + "\",\"org_business_nature\":\"Trading\"", form);
                Assert.Contains("\"org_Village\":\"Ban Phonxay\",\"org_province\":\"Vientiane Capital\",\"org_district\":\"Xaysetha\"}", form);
            }
            finally
            {
                // Restores the seeded name, even after a failed assertion, so other tests that
                // share the organization see it unchanged.
                await Post(client, "/Home/FormSubmit", Company("Demo Trading Co., Ltd."));
            }
        }

        [Fact]
        public async Task CompanyDetailsWithoutNameGiveTheDatabaseMessage()
        {
            var client = await Portal.Company();
            // The database refuses the empty name as null, and its message is the whole reply.
            Assert.Equal("Column 'org_name' cannot be null", await Post(client, "/Home/FormSubmit", Company("")));
        }

        [Fact]
        public async Task SubmittedApplicationIsStoredWithItsPaymentModeAndListed()
        {
            var client = await Portal.Company();
            var form = await client.GetStringAsync("/Home/InsuranceForm");
            Assert.Contains("<input id=\"mode1\" value=\"1\"", form);
            Assert.Contains("<input id=\"mode2\" value=\"2\"", form);
            var quote = "Q-" + Guid.NewGuid().ToString("N").Substring(0, 12);

            // The page posts the fields and both chosen files as multipart form data.
            var content = new MultipartFormDataContent();
            foreach (var (key, value) in Application("2026-03-01", quote))
            {
                content.Add(new StringContent(value), key);
            }
            // The comma and space in the file name check that the name is stored on disk
            // unchanged.
            content.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("signature")), "Signature", "sign, 1.png");
            content.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("stamp")), "Stamp", "stamp.png");
            var answer = await (await client.PostAsync("/Home/ApplicationDataInsert", content)).Content.ReadAsStringAsync();

            // A successful insert answers the new application id followed by a comma and a space,
            // e.g. "42, ".
            Assert.Matches("^[1-9][0-9]*, $", answer);
            // Files land under uploads/<id>/<form field name>/<original file name> below the
            // content root.
            var uploads = Path.Combine(App.Services.GetRequiredService<IWebHostEnvironment>().ContentRootPath, "uploads", answer.TrimEnd(',', ' '));
            Assert.Equal("signature", File.ReadAllText(Path.Combine(uploads, "Signature", "sign, 1.png")));
            Assert.Equal("stamp", File.ReadAllText(Path.Combine(uploads, "Stamp", "stamp.png")));
            using (var connection = new MySqlConnection(App.Services.GetRequiredService<IConfiguration>().GetConnectionString("DefaultConnection")))
            {
                connection.Open();
                // Reads the stored row directly to check the payment mode chosen in the form, 2.
                var command = new MySqlCommand("SELECT id_payment_mode FROM talnerix_gpdb.application WHERE id_application = @id", connection);
                command.Parameters.AddWithValue("@id", int.Parse(answer.TrimEnd(',', ' ')));
                Assert.Equal(2, Convert.ToInt32(command.ExecuteScalar()));
            }
            var list = await client.GetStringAsync("/Home/MemberList");
            // The member list shows the effective date 2026-03-01 as day/month/year, 01/03/2026.
            Assert.Contains("Quotation No.: <b>" + quote + "</b> &nbsp; Effective Date: <b>01/03/2026</b>", list);
        }

        [Fact]
        public async Task ApplicationWithBadDateAnswersZeroAndTheDatabaseMessage()
        {
            var client = await Portal.Company();
            var answer = await Post(client, "/Home/ApplicationDataInsert", Application("2026-03-32", "Q-BAD"));
            // A failed insert answers 0, a comma and the database message; the database rejects
            // March 32.
            Assert.StartsWith("0,Incorrect date value: '2026-03-32'", answer);
        }

        [Fact]
        public async Task PrivacyPageRenders()
        {
            Assert.Contains("<h1>Privacy Policy</h1>", await Client().GetStringAsync("/Home/Privacy"));
        }

        [Fact]
        public async Task ErrorPageShowsTheRequestId()
        {
            var client = Client();
            // A W3C traceparent header makes the request ID carry its trace id; the span part is
            // matched loosely because the server assigns its own.
            client.DefaultRequestHeaders.Add("traceparent", "00-0af7651916cd43dd8448eb211c80319c-b7ad6b7169203331-01");
            var page = await client.GetStringAsync("/Home/Error");
            Assert.Matches("<code>00-0af7651916cd43dd8448eb211c80319c-[0-9a-f]{16}-0[01]</code>", page);
        }

        [Fact]
        public async Task ExceptionHandlerShowsTheErrorPage()
        {
            // The database port here has nothing listening, so GetPlanValues throws and the
            // exception handler answers.
            using var broken = BrokenDatabase();
            var response = await Client(broken).GetAsync("/Home/GetPlanValues?IP_ID_PKG=1");
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Matches("Request ID:</strong> <code>[^<]+</code>", await response.Content.ReadAsStringAsync());
        }
    }
}
