/*
 * Writes the fixed display texts for the select-list options of the user index Razor page, with
 * one private method per text, each sending its string straight to the page output through
 * WriteLiteral. The methods share no state beyond the page's output writer, so each text appears
 * in call order, wherever and as often as its method is awaited. Disabling warning 1591 lets the
 * public page class go without XML documentation comments.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/Views/_ViewImports.cshtml"
    using ElnoTix;
    
    #line default
    #line hidden
    #line 4 "/Views/_ViewImports.cshtml"
    using ElnoTix.Models;
    
    #line default
    #line hidden
    #line 5 "/Views/_ViewImports.cshtml"
    using ElnoTix.ViewModels;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"30c07f6205c2abc0dac40dc8351d58afe3c676b7", @"/Views/Home/UserIndex.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f5c7e91363c7b45c05fe64c51dd76d8a0288ddf8", @"/Views/_ViewImports.cshtml")]
    public partial class Views_Home_UserIndex : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Warning 1998 is disabled because every method here is async yet awaits nothing, so each
        /// runs synchronously and returns an already completed task.
        /// </summary>
        private async Task WriteEmployeeOrSpousePromptOption()
        {
            WriteLiteral("-- Select Employee/Spouse* --");
        }

        private async Task WriteEmployeeOption()
        {
            WriteLiteral("Employee");
        }

        private async Task WriteSpouseOption()
        {
            WriteLiteral("Spouse");
        }

        private async Task WriteCategoryPromptOption()
        {
            WriteLiteral("-- Select Category* --");
        }

        private async Task WriteFirstRelationshipPromptOption()
        {
            WriteLiteral("-- Select Relationship I* --");
        }

        /// <summary>
        /// Unlike the first relationship prompt, the second and third prompt texts carry no
        /// asterisk.
        /// </summary>
        private async Task WriteSecondRelationshipPromptOption()
        {
            WriteLiteral("-- Select Relationship II --");
        }

        private async Task WriteThirdRelationshipPromptOption()
        {
            WriteLiteral("-- Select Relationship III --");
        }

        private async Task WritePackagePromptOption()
        {
            WriteLiteral("-- Select Package* --");
        }

        private async Task WriteBasicPlanPromptOption()
        {
            WriteLiteral("-- Select Basic Plan(GTL)* --");
        }

        private async Task WriteGaddRiderAmountPromptOption()
        {
            WriteLiteral("-- Select GADD RIDER AMOUNT* --");
        }

        private async Task WriteGahibRiderPromptOption()
        {
            WriteLiteral("-- Select RIDER(GAHIB)* --");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
