/*
 * Builds and runs the web app: MVC with views, an in-memory session and a MariaDB-backed context,
 * with requests routed to controller actions.
 */
using System;
using ElnoTix.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

// The three views that come compiled as C# (AspNetCore/), registered under their paths.
[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItem(typeof(AspNetCore.Views_Account_Login), @"mvc.1.0.view", @"/Views/Account/Login.cshtml")]
[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItem(typeof(AspNetCore.Views_Home_InsuranceForm), @"mvc.1.0.view", @"/Views/Home/InsuranceForm.cshtml")]
[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItem(typeof(AspNetCore.Views_Home_UserIndex), @"mvc.1.0.view", @"/Views/Home/UserIndex.cshtml")]

namespace TALNERIX_WEB
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);

            builder.Services.AddControllersWithViews();
            // Session data lives in this in-process cache, so it is lost whenever the app
            // restarts.
            builder.Services.AddDistributedMemoryCache();
            builder.Services.AddSession();
            // The connection string comes from the host's IConfiguration when context options are
            // built, so a test host's override, like Portal.BrokenDatabase, takes effect. The
            // fixed server version avoids connecting just to detect one.
            builder.Services.AddDbContext<MyDBContext>((services, options) =>
                options.UseMySql(services.GetRequiredService<IConfiguration>().GetConnectionString("DefaultConnection"),
                                 new MariaDbServerVersion(new Version(10, 11))));

            var app = builder.Build();

            // Unhandled exceptions re-run the request as /Home/Error, which the tests expect to
            // answer 500 with a request ID.
            app.UseExceptionHandler("/Home/Error");
            app.UseStaticFiles();
            app.UseRouting();
            // UseSession sits after routing and before the mapped endpoints, so actions such as
            // Login can read and write HttpContext.Session.
            app.UseSession();
            app.MapControllerRoute(
                name: "default",
                pattern: "{controller=Home}/{action=Index}/{id?}");

            app.Run();
        }
    }
}
