/*
 * Integration tests drive the login page and the Home endpoints over HTTP, using the Portal
 * helpers to build clients, sign in and post forms. Sign-in results are read from the status
 * string the page embeds in its script. Other tests check asset delivery, clearing the form,
 * redirects by session type, and refusal of changes without a session. A client is reused within a
 * test when a session cookie must carry across requests.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;
using static TALNERIX_WEB.Tests.Portal;

namespace TALNERIX_WEB.Tests
{
    public class SignInTests
    {
        // The Login page's script shows the message that belongs to the status it is given.
        private static async Task<string> StatusAfterSignIn(HttpClient client, string user, string password)
        {
            var response = await SignIn(client, user, password);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var page = await response.Content.ReadAsStringAsync();
            // Adding 5 skips the five characters of "if ('" so that start lands on the first
            // character of the status.
            var start = page.IndexOf("if ('") + 5;
            // Reads up to the next single quote, so a page containing "if ('EMPTY' ..." yields
            // EMPTY.
            return page.Substring(start, page.IndexOf('\'', start) - start);
        }

        [Fact]
        public async Task LoginPageLoadsItsStylesAndScripts()
        {
            var client = Client();
            var page = await client.GetStringAsync("/Account/Login");
            Assert.Contains("name=\"user_name\"", page);
            foreach (var asset in new[] { "/lib/bootstrap/css/bootstrap.min.css", "/lib/jquery/jquery.min.js", "/lib/parsleyjs/parsley.min.js" })
            {
                Assert.Contains($"\"{asset}\"", page);
                // A referenced asset must also be served, not just named in the markup.
                Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(asset)).StatusCode);
            }
        }

        [Fact]
        public async Task EmptyFieldsGiveStatusEmpty()
        {
            Assert.Equal("EMPTY", await StatusAfterSignIn(Client(), "company", ""));
        }

        [Fact]
        public async Task WrongPasswordGivesStatusFailure()
        {
            Assert.Equal("FAILURE", await StatusAfterSignIn(Client(), "company", "wrong"));
            // Because the same user signs in with "company123" below, this shows that password
            // matching is case sensitive.
            Assert.Equal("FAILURE", await StatusAfterSignIn(Client(), "company", "COMPANY123"));
            Assert.Equal("FAILURE", await StatusAfterSignIn(Client(), "nobody", "company123"));
            // After a failed sign-in, the password field is rendered again without a value, and
            // the typed password appears nowhere in the page.
            var page = await (await SignIn(Client(), "company", "Secret-77")).Content.ReadAsStringAsync();
            Assert.Contains("name=\"user_password\" type=\"password\" />", page);
            Assert.DoesNotContain("Secret-77", page);
        }

        [Fact]
        public async Task DatabaseFaultGivesStatusError()
        {
            // The handle from BrokenDatabase is disposed when the test ends, and a client built
            // from it must make sign-in report ERROR.
            using var broken = BrokenDatabase();
            Assert.Equal("ERROR", await StatusAfterSignIn(Client(broken), "company", "company123"));
        }

        [Fact]
        public async Task ClearGivesBackTheEmptyForm()
        {
            var page = await Post(Client(), "/Account/Login", ("user_name", "company"), ("user_password", "x"), ("command", "Clear"));
            // An empty status literal in the script means no message is chosen after Clear.
            Assert.Contains("if ('' != ''", page);
            Assert.Contains("name=\"user_name\" type=\"text\" value=\"\"", page);
            Assert.Contains("name=\"user_password\" type=\"password\" />", page);
        }

        [Fact]
        public async Task CompanyUserLandsOnTheIndexPage()
        {
            var client = Client();
            var response = await SignIn(client, "company", "company123");
            // SignIn's response still carries the Location header, and the same client then
            // reaches the index with the session it received.
            Assert.Equal("/", response.Headers.Location.OriginalString);
            var index = await client.GetAsync("/Home/Index");
            Assert.Equal(HttpStatusCode.OK, index.StatusCode);
            Assert.Contains("Company Details", await index.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task MemberEntryUserIsSentOnToUserIndex()
        {
            var client = await MemberEntry();
            var index = await client.GetAsync("/Home/Index");
            // A member-entry session is not shown the index and is redirected to the user page
            // instead.
            Assert.Equal(HttpStatusCode.Redirect, index.StatusCode);
            Assert.Equal("/Home/UserIndex", index.Headers.Location.OriginalString);
        }

        [Fact]
        public async Task PagesWithoutSessionGoToLogin()
        {
            foreach (var page in new[] { "/Home/Index", "/Home/InsuranceForm", "/Home/MemberList", "/Home/UserIndex" })
            {
                var response = await Client().GetAsync(page);
                Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
                Assert.Equal("/Account/Login", response.Headers.Location.OriginalString);
            }
        }

        [Fact]
        public async Task ChangesWithoutSessionAreRefused()
        {
            Assert.Equal("Session expired, please login again", await Post(Client(), "/Home/FormSubmit", ("IP_ORG_NAME", "Nobody")));
            // Unlike the other two endpoints, this one prefixes its message with "0,".
            Assert.Equal("0,Session expired, please login again", await Post(Client(), "/Home/ApplicationDataInsert", ("IP_APPL_QUOTE_NUM", "Q")));
            Assert.Equal("Session expired, please login again", await Post(Client(), "/Home/InsertNewMemberList", ("IP_MEMBER_NAME", "Nobody")));
            var client = await Company();
            // Even with a valid session, a GET to FormSubmit is rejected with 405, so it accepts
            // only the posted form.
            Assert.Equal(HttpStatusCode.MethodNotAllowed, (await client.GetAsync("/Home/FormSubmit?IP_ORG_NAME=Nobody")).StatusCode);
        }
    }
}
