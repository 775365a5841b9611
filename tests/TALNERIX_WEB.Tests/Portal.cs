/*
 * Shared helpers that host the app in memory and hand tests signed-in HTTP clients. App is one
 * factory reused by every test, so server-side state such as sessions lasts the whole run.
 * SignedIn posts the login form and requires a redirect, and the returned client keeps the session
 * cookie for later calls. Post sends form fields, requires 200 and returns the body text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using TALNERIX_WEB;
using Xunit;

// The tests share the seeded organization, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALNERIX_WEB.Tests
{
    /// <summary>
    /// The app as Program builds it, against the MariaDB that db/start.sh runs, and its seeded users.
    /// </summary>
    public static class Portal
    {
        public static readonly WebApplicationFactory<Program> App = new WebApplicationFactory<Program>();

        // The app with its connection string pointed at a port where no database answers.
        public static WebApplicationFactory<Program> BrokenDatabase() =>
            App.WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:DefaultConnection",
                "Server=127.0.0.1;Port=1;Database=talnerix_gpdb;User ID=talnerix;Password=talnerix"));

        /// <summary>
        /// Auto-redirect is off so SignedIn sees the 302 that a successful login returns instead of
        /// following it.
        /// </summary>
        public static HttpClient Client(WebApplicationFactory<Program> app = null) =>
            (app ?? App).CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

        public static FormUrlEncodedContent Form(params (string Key, string Value)[] fields) =>
            new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.Key, f.Value)));

        /// <summary>
        /// Any command other than Clear makes the controller check the credentials.
        /// </summary>
        public static Task<HttpResponseMessage> SignIn(HttpClient client, string user, string password) =>
            client.PostAsync("/Account/Login", Form(("user_name", user), ("user_password", password), ("command", "Login")));

        public static async Task<HttpClient> SignedIn(string user, string password)
        {
            var client = Client();
            var response = await SignIn(client, user, password);
            // A failed login re-renders the page with 200, so only a redirect proves the sign-in
            // worked.
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            return client;
        }

        public static Task<HttpClient> Company() => SignedIn("company", "company123");

        public static Task<HttpClient> MemberEntry() => SignedIn("member", "member123");

        public static async Task<string> Post(HttpClient client, string url, params (string, string)[] fields)
        {
            var response = await client.PostAsync(url, Form(fields));
            // Errors that the app reports as message text still arrive with 200, so callers
            // compare the returned text.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return await response.Content.ReadAsStringAsync();
        }
    }
}
