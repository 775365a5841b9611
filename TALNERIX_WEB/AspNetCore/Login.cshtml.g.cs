#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
using ElnoTix;
using ElnoTix.Entities;
using ElnoTix.Models;
using ElnoTix.Shared;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"68ddd9a972b79a1a51a8c2bb92e3253783a2e4de", @"/Views/Account/Login.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f5c7e91363c7b45c05fe64c51dd76d8a0288ddf8", @"/Views/_ViewImports.cshtml")]
    public class Views_Account_Login : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ElnoTix.Models.Users>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            ViewData["Title"] = "Login Page";

            WriteLiteral("\r\n<div id=\"main\" style=\"margin-top: 2%; margin-left: 24%;\">\r\n    <div>\r\n        <h2>Welcome To Obnenor!</h2>\r\n        <p style=\"font-size:18px\">Please enter the username and password shared with you from Obnenor</p>\r\n    </div>\r\n    <br />\r\n");
     using (Html.BeginForm("Login", "Account", FormMethod.Post, new { @id = "Login-Form", @name = "LoginForm" }))
    {
   Write(Html.AntiForgeryToken());
            WriteLiteral("        <div class=\"section-input-form\">\r\n            <div class=\"input-text-field\">\r\n                <div class=\"field-item\" style=\"width: 50%;\">\r\n                    ");
   Write(Html.TextBoxFor(m => m.user_name, new { @type = "text", @id = "username", @name = "username" }));
            WriteLiteral("\r\n                    <label class=\"field-placeholder\" for=\"username\">Username <span style=\"color: #da291c\">*</span></label>\r\n                </div>\r\n            </div>\r\n            <!-- Password -->\r\n            <div class=\"input-text-field\">\r\n                <div class=\"field-item\" style=\"width: 50%;\">\r\n                    ");
   Write(Html.PasswordFor(m => m.user_password, new { @id = "password", @name = "password" }));
            WriteLiteral("\r\n                    <label class=\"field-placeholder\" for=\"password\">Password <span style=\"color: #da291c\">*</span></label>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"notification-form__content\">\r\n            <div class=\"notification-form__title loginerror\"></div>\r\n        </div>\r\n        <button class=\"cta-primary\" type=\"submit\" id=\"Login\" name=\"command\" value=\"Login\"><span>Login</span></button>\r\n        <button class=\"cta-primary\" type=\"submit\" id=\"Clear\" name=\"command\" value=\"Clear\"><span>Clear</span></button>\r\n");
    }
            WriteLiteral("    <br/>\r\n    <p style=\"font-size:18px\">If you don\'t have a username and password, or password is not working please write to _____</p>\r\n</div>\r\n\r\n\r\n\r\n");
            DefineSection("Scripts", async() => {
                WriteLiteral("\r\n    <script>\r\n             \r\n          $(function () {\r\n\r\n              if (\'");
              Write(ViewBag.Status);
                WriteLiteral("\' != \'\' && \'");
                                                Write(ViewBag.Status);
                WriteLiteral("\' != null) {\r\n                  if (\'");
                  Write(ViewBag.Status);
                WriteLiteral("\' == \'EMPTY\') {\r\n                      $(\".loginerror\").html(\"Username and Password can not be null\");\r\n                  }\r\n                  else if (\'");
                       Write(ViewBag.Status);
                WriteLiteral("\' == \'FAILURE\') {\r\n                      $(\".loginerror\").html(\"Invalid Username and Password\");\r\n                      $(\"#username\").val(\'\');\r\n                      $(\"#password\").val(\'\');\r\n                  }\r\n                  else if (\'");
                       Write(ViewBag.Status);
                WriteLiteral("\' == \'ERROR\') {\r\n\r\n                      $(\".loginerror\").html(\"Error occured while processing your reqeuest.Please refresh and try again\");\r\n                  }\r\n              }\r\n              else {\r\n                  $(\".loginerror\").html(\'\');\r\n                  $(\"#username\").val(\'\');\r\n                  $(\"#password\").val(\'\');\r\n              }\r\n        })\r\n       \r\n        //$(\"#Clear\").click(function () {\r\n        //    $(\"#username\").val(\'\');\r\n        //    $(\"#password\").val(\'\');\r\n\r\n\r\n        //});\r\n        \r\n      \r\n    </script>\r\n");
            }
            );
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ElnoTix.Models.Users> Html { get; private set; }
    }
}
#pragma warning restore 1591
