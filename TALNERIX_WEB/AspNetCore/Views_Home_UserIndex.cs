/*
 * Renders the member entry page: a grid of labelled text inputs and select lists, followed by a
 * script that validates the form, fills the dependent amount lists and posts the form.
 * ExecuteAsync writes the markup top to bottom through small helpers. It takes select items from
 * ViewBag and prompt texts from the prompt-writing helpers passed to WritePromptOption. In the
 * browser, choosing a package refills GAHIB from the embedded GAHIBData rows and GTL from
 * GetPlanValues. A coverage plan change refills GADD from GetPackageValues. Submit runs Parsley
 * validation, then posts the serialized form to InsertNewMemberList and shows the reply, or a
 * success line when the reply is the text true.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// The page's markup and script: the form for adding a member, whose fields are the
    /// parameters of HomeController.InsertNewMemberList. The prompt texts come from the helpers
    /// in Views_Home_UserIndex.OptionTexts.cs.
    /// </summary>
    public partial class Views_Home_UserIndex
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in display order. Each field starts with WriteFieldLabel opening a grid
        /// column. That column is closed by WriteTextField itself, or by the WriteSelectEnd that
        /// follows the options, so every WriteSelectStart needs exactly one WriteSelectEnd after
        /// it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            ViewData["Title"] = "Member Entry";

            // The notification block starts hidden through d-none. The submit handler removes that
            // class only when Parsley validation fails.
            WriteLiteral("<h2>Add Member</h2>\r\n<form name=\"memberForm\">\r\n    <div class=\"notification-form d-none\" data-notification>\r\n        <div class=\"notification-form__title\">All fields marked with * are mandatory</div>\r\n    </div>\r\n    <div class=\"row\">\r\n");
            // Passing true adds the HTML required attribute, which Parsley checks before
            // submitting; the asterisk in the label is only text and enforces nothing.
            WriteTextField("IP_MEMBER_NAME", "Name*", true);
            // ID Type gets no prompt option, so the browser preselects its first item and the list
            // never posts an empty value unless the ViewBag list is empty.
            WriteSelectStart("IP_MEMBER_ID_TYPE", "ID Type", false);
            // ViewBag is dynamic, so IDType must hold SelectListItem values at run time; a null
            // list makes the foreach in WriteSelectListOptions throw.
            WriteSelectListOptions(ViewBag.IDType);
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_ID_NUMBER", "ID Number*", true);
            WriteTextField("IP_MEMBER_DOB", "Date of Birth (yyyy-mm-dd)*", true);
            WriteSelectStart("IP_MEMBER_GENDER", "Gender", false);
            WriteSelectListOptions(ViewBag.Gender);
            WriteSelectEnd();
            WriteSelectStart("IP_MEMBER_NATIONALITY", "Nationality", false);
            WriteSelectListOptions(ViewBag.Nationality);
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_OCCUPATION", "Occupation", false);
            WriteSelectStart("IP_MEMBER_EMP_SPOU", "Employee/Spouse", true);
            // The prompt goes first with an empty value, so this required list fails validation
            // until Employee or Spouse is picked.
            await WritePromptOption(WriteEmployeeOrSpousePromptOption);
            WriteLiteral("            <option value=\"Employee\">");
            await WriteEmployeeOption();
            WriteLiteral("</option>\r\n            <option value=\"Spouse\">");
            await WriteSpouseOption();
            WriteLiteral("</option>\r\n");
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_RELATED_EMP_NAME", "Related Employee Name", false);
            WriteSelectStart("IP_MEMBER_EMP_CATEGORY", "Category", true);
            await WritePromptOption(WriteCategoryPromptOption);
            WriteSelectListOptions(ViewBag.EmpCat);
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_SALARY", "Salary", false);
            // The package is not stored with the member: it only chooses the GTL and GAHIB amounts,
            // so its list has no name and is not posted.
            WriteFieldLabel("Package", "Package");
            // WriteFieldLabel above opened this column, and the WriteSelectEnd below closes both
            // the select and that column; required still makes Parsley demand a choice.
            WriteLiteral("            <select class=\"form-control\" id=\"Package\" required>\r\n");
            await WritePromptOption(WritePackagePromptOption);
            WriteSelectListOptions(ViewBag.Package);
            WriteSelectEnd();
            // Coverage Plan has no prompt, so its first plan is selected on load, and the script's
            // immediate change() fetches GADD amounts for that plan.
            WriteSelectStart("IP_MEMBER_COVERAGE_PLAN", "Coverage Plan", false);
            WriteSelectListOptions(ViewBag.Plan);
            WriteSelectEnd();
            // GTL, GADD and GAHIB start with only their prompt. The script fills them, and its
            // fill helper keeps the first option so the prompt survives each refill. A package
            // change clears GTL first, so no stale amounts remain while GetPlanValues is pending
            // or when the package is reset.
            WriteSelectStart("IP_MEMBER_GTL", "Basic Plan (GTL)", true);
            await WritePromptOption(WriteBasicPlanPromptOption);
            WriteSelectEnd();
            WriteSelectStart("IP_MEMBER_GADD", "GADD Rider Amount", true);
            await WritePromptOption(WriteGaddRiderAmountPromptOption);
            WriteSelectEnd();
            WriteSelectStart("IP_MEMBER_GAHIB", "Rider (GAHIB)", true);
            await WritePromptOption(WriteGahibRiderPromptOption);
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_EFFECTIVE_DATE", "Effective Date (yyyy-mm-dd)*", true);
            WriteTextField("IP_MEMBER_EMPLOYEEMENT_DATE", "Employment Date (yyyy-mm-dd)*", true);
            WriteTextField("IP_MEMBER_BENEFICIARY_1", "Beneficiary I*", true);
            WriteTextField("IP_MEMBER_PROPORTION_1", "Proportion I (%)", false);
            WriteSelectStart("IP_MEMBER_BENEFICIARY_REL_1", "Relationship I", true);
            await WritePromptOption(WriteFirstRelationshipPromptOption);
            // The same Relationship items fill all three beneficiary lists, so each of those
            // options appears three times in the page.
            WriteSelectListOptions(ViewBag.Relationship);
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_BENEFICIARY_2", "Beneficiary II", false);
            WriteTextField("IP_MEMBER_PROPORTION_2", "Proportion II (%)", false);
            WriteSelectStart("IP_MEMBER_BENEFICIARY_REL_2", "Relationship II", false);
            await WritePromptOption(WriteSecondRelationshipPromptOption);
            WriteSelectListOptions(ViewBag.Relationship);
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_BENEFICIARY_3", "Beneficiary III", false);
            WriteTextField("IP_MEMBER_PROPORTION_3", "Proportion III (%)", false);
            WriteSelectStart("IP_MEMBER_BENEFICIARY_REL_3", "Relationship III", false);
            await WritePromptOption(WriteThirdRelationshipPromptOption);
            WriteSelectListOptions(ViewBag.Relationship);
            WriteSelectEnd();
            WriteTextField("IP_MEMBER_PHONE", "Phone No.", false);
            WriteTextField("IP_MEMBER_EMAIL", "E-mail Address", false);
            WriteLiteral("    </div>\r\n</form>\r\n<div id=\"result\" class=\"mb-2\"></div>\r\n<button class=\"cta-primary\" type=\"button\" id=\"Submit\"><span>Submit</span></button>\r\n");
            // The script calls jQuery and Parsley, so both must be loaded before this section
            // runs.
            DefineSection("Scripts", async() => {
                WriteLiteral(@"
    <script>
        $(document).ready(function () {
            var f = $(""form[name=memberForm]"");
            f.parsley();
            var GAHIBData = ");
                // Json.Serialize turns the ViewBag rows into a JavaScript array literal, e.g.
                // {"plan_id":"2","pack_id":"2","plan_value":"250,000"}. The Package handler
                // filters these rows by pack_id without another request.
                Write(Json.Serialize(ViewBag.GAHIBData));
                WriteLiteral(@";

            function fill(list, items) {
                $(list).find(""option:not(:first)"").remove();
                $.each(items, function (i, item) {
                    $(list).append($(""<option>"").val(item.value).text(item.text));
                });
            }

            $(""#Package"").change(function () {
                var pkg = $(this).val();
                fill(""#IP_MEMBER_GTL"", []);
                fill(""#IP_MEMBER_GAHIB"", $.map(GAHIBData, function (row) {
                    return row.pack_id == pkg ? { value: row.plan_value, text: row.plan_value } : null;
                }));
                if (pkg != """") {
                    $.getJSON(""GetPlanValues?IP_ID_PKG="" + pkg, function (data) {
                        fill(""#IP_MEMBER_GTL"", data);
                    });
                }
            });

            $(""#IP_MEMBER_COVERAGE_PLAN"").change(function () {
                $.getJSON(""GetPackageValues?ID_PLAN="" + $(this).val(), function (data) {
                    fill(""#IP_MEMBER_GADD"", data);
                });
            }).change();

            $(""#Submit"").click(function () {
                if (!f.parsley().validate()) {
                    $("".notification-form"").removeClass(""d-none"");
                    return;
                }
                $("".notification-form"").addClass(""d-none"");
                $.ajax({
                    url: ""InsertNewMemberList"",
                    type: 'POST',
                    data: f.serialize(),
                    success: function (response) {
                        $(""#result"").text(response == ""true"" ? ""Member added successfully"" : response);
                    },
                    error: function (xhr, textStatus, errorThrown) {
                        $(""#result"").text(errorThrown);
                    }
                });
            });
        });
    </script>
");
            }
            );
        }

        /// <summary>
        /// Wraps the text from the given writer in an option whose value is empty; an empty value
        /// is what makes a required select count as unanswered.
        /// </summary>
        private async Task WritePromptOption(Func<Task> writePrompt)
        {
            WriteLiteral("            <option value=\"\">");
            await writePrompt();
            WriteLiteral("</option>\r\n");
        }
        #pragma warning restore 1998

        /// <summary>
        /// Opens a grid column and writes its label but leaves the div open; WriteTextField or
        /// WriteSelectEnd must close it.
        /// </summary>
        private void WriteFieldLabel(string name, string label)
        {
            WriteLiteral("        <div class=\"col-sm-4 form-group\">\r\n            <label for=\"");
            // Write encodes its text for HTML, unlike WriteLiteral, so names and labels are
            // escaped.
            Write(name);
            WriteLiteral("\">");
            Write(label);
            WriteLiteral("</label>\r\n");
        }

        private void WriteTextField(string name, string label, bool required)
        {
            WriteFieldLabel(name, label);
            WriteLiteral("            <input class=\"form-control\" type=\"text\" id=\"");
            Write(name);
            WriteLiteral("\" name=\"");
            Write(name);
            // Closes both the input and the column div that WriteFieldLabel opened.
            WriteLiteral(required ? "\" required />\r\n        </div>\r\n" : "\" />\r\n        </div>\r\n");
        }

        private void WriteSelectStart(string name, string label, bool required)
        {
            WriteFieldLabel(name, label);
            WriteLiteral("            <select class=\"form-control\" id=\"");
            Write(name);
            WriteLiteral("\" name=\"");
            Write(name);
            // Leaves the select open so the caller can write options before WriteSelectEnd.
            WriteLiteral(required ? "\" required>\r\n" : "\">\r\n");
        }

        private void WriteSelectListOptions(IEnumerable<SelectListItem> items)
        {
            // Each item's Value becomes the posted value and its Text the shown label, both
            // HTML-encoded; the items' Selected and Disabled flags are not written.
            foreach (var item in items)
            {
                WriteLiteral("            <option value=\"");
                Write(item.Value);
                WriteLiteral("\">");
                Write(item.Text);
                WriteLiteral("</option>\r\n");
            }
        }

        private void WriteSelectEnd()
        {
            WriteLiteral("            </select>\r\n        </div>\r\n");
        }

        /// <summary>
        /// Filled by the Razor runtime when the view is activated; Json is the one this view uses.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
