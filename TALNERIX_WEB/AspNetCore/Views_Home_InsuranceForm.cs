/*
 * Renders the group insurance application page: a style block, a title banner, a form in five
 * parts (A to E), three action buttons, and a Scripts section whose browser code fills and submits
 * the form. ExecuteAsync writes the HTML in order. The form element is opened through the tag
 * helper scope manager: the form's body lambda is only captured at Begin, runs when
 * SetOutputContentAsync asks for it, and must be closed by a matching End. The script embeds two
 * ViewBag values as JSON. PackageDetails ticks the read-only plan table and OrganizationDetails
 * fills the disabled company fields. On Submit, Parsley validates the form, and the editable
 * fields plus the two uploaded files are posted to ApplicationDataInsert as multipart form data.
 */
namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Routing;
    #line 1 "SDK Files for TALNERIX\TALNERIX_WEB\Views\_ViewImports.cshtml"
    using TALNERIX_WEB;
    
    #line default
    #line hidden
    #line 2 "SDK Files for TALNERIX\TALNERIX_WEB\Views\_ViewImports.cshtml"
      
    using ElnoTix.BusinessObjects;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f5f7906c46e699a70ab9e8dcbecfcaaae6ab4778", @"/Views/Home/InsuranceForm.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f5c7e91363c7b45c05fe64c51dd76d8a0288ddf8", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_InsuranceForm : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// The field is static and readonly because id="form" is the same on every render, so one
        /// instance is shared by all requests. Wrapping the value in HtmlString writes it as given,
        /// without encoding it again.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// The script finds the form through the selector form[name=myForm], both to bind Parsley
        /// and in the Submit handler. Renaming the form here would leave both without a form.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", new global::Microsoft.AspNetCore.Html.HtmlString("myForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// This is a data attribute, not the form's method attribute, so the browser ignores it
        /// when submitting. The actual POST is made by the script's $.ajax call.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_2 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("data-method", new global::Microsoft.AspNetCore.Html.HtmlString("POST"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0169
        /// <summary>
        /// Receives the text captured between BeginWriteTagHelperAttribute and
        /// EndWriteTagHelperAttribute. Nothing is written between those two calls in this page, and
        /// the capture is used only for data-submit-form.
        /// </summary>
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Points at the context of the tag helper element being rendered. Begin replaces it with a
        /// new context and End hands back the enclosing one, so it is only valid between those two
        /// calls.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to an execution context. RunAsync calls each helper's Init
        /// first and then its Process, in the helpers' Order.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Created on first use rather than in the constructor. It needs StartTagHelperWritingScope
        /// and EndTagHelperWritingScope, which it calls to redirect output while an element's body
        /// is captured.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager {
            get {
                // The null check means at most one manager exists per page instance, and later
                // Begin and End calls work on the same stack of contexts.
                if (__backed__tagHelperScopeManager == null)
                {
                    // The two delegates let the manager send writes from a tag helper body into a
                    // buffer instead of the response, and restore the previous writer afterwards.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                // Every access returns this same instance, so the stack of open elements is kept
                // between Begin and End.
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Null until the __tagHelperScopeManager getter first runs; only that getter should assign
        /// it.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager;
        /// <summary>
        /// Set anew on each render by CreateTagHelper, just before it is added to the form's
        /// execution context.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        /// <summary>
        /// Adds any content that was queued for the end of the form just before the closing
        /// &lt;/form&gt; tag. It is attached to the same form element as FormTagHelper.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page into the response buffer in document order. The style and heading
        /// come first, then the form through a tag helper scope, then the buttons. Last, it
        /// registers the Scripts section, whose body runs later when that section is rendered.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // ViewData is shared by this view and its layout for the request, so the layout can
            // read the title set here.
            ViewData["Title"] = "Group Insurance Form";
            // The custom checkbox works by hiding the real input (opacity 0, size 0) and drawing
            // the span after it instead. The :checked ~ rule shows that span's :after tick, which
            // is a white border rotated 45 degrees. Since the box is the same red when unticked,
            // hovered or ticked, only the tick shows the state.
            WriteLiteral("<style>\r\n    .td_plan {\r\n        font-size: 18px;\r\n        padding-bottom: 23px\r\n    }\r\n    .parsley-custom-error-message{\r\n        margin-left:30px;\r\n    }\r\n    .common {\r\n        font-size: 18px;\r\n    }\r\n\r\n    .custom-checkbox-container {\r\n        position: relative;\r\n        padding-left: 25px;\r\n        margin-bottom: 12px;\r\n        cursor: pointer;\r\n        font-size: 14px;\r\n        -webkit-user-select: none;\r\n        -moz-user-select: none;\r\n        -ms-user-select: none;\r\n        user-select: none\r\n    }\r\n\r\n        .custom-checkbox-container input {\r\n            position: absolute;\r\n            opacity: 0;\r\n            cursor: pointer;\r\n            height: 0;\r\n            width: 0;\r\n            transition: 400ms\r\n        }\r\n\r\n        .custom-checkbox-container:hover input ~ .custom-checkbox__checkmark {\r\n            background-color: #da291c\r\n        }\r\n\r\n        .custom-checkbox-container input:checked ~ .custom-checkbox__checkmark {\r\n            background-color: #da291c\r\n        }\r\n\r\n            .cus");
            // This literal continues the previous one. Literals are written back to back, so a
            // class name split across two calls reaches the browser whole.
            WriteLiteral(@"tom-checkbox-container input:checked ~ .custom-checkbox__checkmark:after {
                display: block
            }

    .custom-checkbox__text {
        opacity: 0.8;
        user-select: none
    }

    .custom-checkbox__checkmark {
        position: absolute;
        top: 2px;
        left: 0;
        height: 18px;
        width: 18px;
        background-color: #da291c;
        transition: 200ms
    }

        .custom-checkbox__checkmark:after {
            content: """";
            position: absolute;
            display: none;
            border: solid #fff;
            border-width: 0 2px 2px 0;
            left: 7px;
            top: 4px;
            width: 4px;
            height: 8px;
            -webkit-transform: rotate(45deg);
            -ms-transform: rotate(45deg);
            transform: rotate(45deg)
        }

    .cust-button {
        padding: 10px;
        color: white;
        background-color: #da291c;
        border: 1px solid #fff;
        bord");
            // cust-button styles the visible Click To Upload buttons that stand in for the hidden
            // file inputs, and filespan styles the chosen file name. border-collapse must stay
            // separate for the rounded corners below to appear, because cell border-radius has no
            // effect on collapsed borders. PlansTable's inline width: 100% !important overrides
            // the 700px set here.
            WriteLiteral(@"er-radius: 5px;
        cursor: pointer;
    }

    #cust-button:hover {
        background-color: #da291c;
    }

    .filespan {
        margin-left: 10px;
        font-family: sans-serif;
        color: #000;
    }


    .heading {
        background-color: #ED1B2E;
        color: white;
        border-radius:4px;
    }

    .btn {
        color: white;
        background-color: #1b6ec2
    }

   /* table {
        width: 100%;
        border: 1px solid black;
        border-collapse: collapse;
    }

    th, td {
        padding: 10px;
        width: 7px;
    }*/
    table {
        border-collapse: separate !important;
        border-spacing: 0;
        width: 700px;
        font-size: 17px
    }

    .bordered {
        border: solid #ccc 1px;
        -moz-border-radius: 6px;
        -webkit-border-radius: 6px;
        border-radius: 6px;
        -webkit-box-shadow: 0 1px 1px #ccc;
        -moz-box-shadow: 0 1px 1px #ccc;
        box-shadow: 0 1px 1px #c");
            // The header gradient runs from one colour to the same colour, so it draws a solid
            // bar. The vendor-prefixed copies cover older browsers.
            WriteLiteral(@"cc;
    }

        .bordered td, .bordered th {
            border-left: 1px solid #ccc;
            border-top: 1px solid #ccc;
            padding: 10px;
            text-align: left;
        }

        .bordered th {
            background-color: #ed1b2e;
            background-image: -webkit-gradient(linear, left top, left bottom, from(#ed1b2e), to(#ed1b2e));
            background-image: -webkit-linear-gradient(top, #ed1b2e, #ed1b2e);
            background-image: -moz-linear-gradient(top, #ed1b2e, #ed1b2e);
            background-image: linear-gradient(top, #ed1b2e, #ed1b2e);
            -webkit-box-shadow: 0 1px 0 rgba(255,255,255,.8) inset;
            -moz-box-shadow: 0 1px 0 rgba(255,255,255,.8) inset;
            box-shadow: 0 1px 0 rgba(255,255,255,.8) inset;
            border-top: none;
            text-shadow: 0 1px 0 rgba(255,255,255,.5);
            color: white
        }

            .bordered td:first-child, .bordered th:first-child {
                border-left: no");
            // Rounds only the outer corner cells: the first and last header cells, or both when a
            // header row has a single cell, and the two bottom corners of the last row. Together
            // with the bordered outline this gives the table rounded corners.
            WriteLiteral(@"ne;
            }

            .bordered th:first-child {
                -moz-border-radius: 6px 0 0 0;
                -webkit-border-radius: 6px 0 0 0;
                border-radius: 6px 0 0 0;
            }

            .bordered th:last-child {
                -moz-border-radius: 0 6px 0 0;
                -webkit-border-radius: 0 6px 0 0;
                border-radius: 0 6px 0 0;
            }

            .bordered th:only-child {
                -moz-border-radius: 6px 6px 0 0;
                -webkit-border-radius: 6px 6px 0 0;
                border-radius: 6px 6px 0 0;
            }

        .bordered tr:last-child td:first-child {
            -moz-border-radius: 0 0 0 6px;
            -webkit-border-radius: 0 0 0 6px;
            border-radius: 0 0 0 6px;
        }

        .bordered tr:last-child td:last-child {
            -moz-border-radius: 0 0 6px 0;
            -webkit-border-radius: 0 0 6px 0;
            border-radius: 0 0 6px 0;
        }
</style>

<div c");
            // The banner and the Part A heading are written before the form scope begins, so they
            // sit outside the form element.
            WriteLiteral(@"lass=""search-page__bg"">
    <div class=""container"">
        <div class=""row"">
            <div class=""col-md-8 offset-md-2"">
                <h2 class=""search-page--title"" style=""width:122%"">
                    Group Insurance Application Form
                </h2>
            </div>
        </div>
    </div>
</div>

<br />
<h5 class=""heading"">► PART A: COMPANY DETAILS</h5>
<br />
");
            // Pushes a new execution context for the form element and captures the lambda below
            // without running it. The lambda's literals reach the output only when
            // SetOutputContentAsync or a tag helper asks for the child content.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "f5f7906c46e699a70ab9e8dcbecfcaaae6ab477810077", async() => {
                // The Part A inputs are disabled because they only display the organization data
                // that the script copies from OrganizationDetails. Disabled controls cannot be
                // edited, and the Submit handler never reads them, so these values are not posted.
                WriteLiteral("\r\n    <div class=\"notification-form d-none\" data-notification>\r\n        <span class=\"icon icon-warning-triangle notification-form__icon\"></span>\r\n        <div class=\"notification-form__content\">\r\n            <div class=\"notification-form__title\">All fields marked with * are mandatory</div>\r\n        </div>\r\n    </div>\r\n    <div class=\"section-input-form\">\r\n        <div class=\"field-wrapper row\">\r\n\r\n            <div class=\"col-sm-6 field-input\">\r\n                <!-- Company Name -->\r\n                <div class=\"input-text-field\">\r\n                    <div class=\"field-item\">\r\n                        <input class=\"field-input\" type=\"text\" name=\"CompanyName\" id=\"CompanyName\" disabled />\r\n                        <label class=\"field-placeholder\" for=\"CompanyName\">Name of Company</label>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div class=\"col-sm-6 field-input\">\r\n                <!-- Business Nature -->\r\n                <div class=\"input-text-field\">\r\n                    ");
                // Nature of Business follows the same display-only pattern as Company Name. It has
                // no validation attributes, so Parsley ignores it.
                WriteLiteral(@"<div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""BusinessNature"" id=""BusinessNature"" disabled />
                        <label class=""field-placeholder"" for=""BusinessNature"">Nature of Business</label>
                    </div>
                </div>
            </div>
        </div>

        <div class=""field-wrapper row"">
            <!-- Telephone Number -->
            <div class=""col-sm-4 field-telephone"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""TelephoneNo"" id=""TelephoneNo"" disabled />
                        <label class=""field-placeholder"" for=""TelephoneNo"">Telephone No.</label>
                    </div>
                </div>
            </div>
            <!-- Phone Number -->
            <div class=""col-sm-4 field-phone"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
");
                // Email is a plain text input with no type or pattern check. It is only filled
                // from OrganizationDetails.org_primary_email and never sent.
                WriteLiteral(@"                        <input class=""field-input"" type=""text"" name=""PhoneNo"" id=""PhoneNo"" disabled />
                        <label class=""field-placeholder"" for=""PhoneNo"">Phone No.</label>
                    </div>
                </div>
            </div>
            <!--Email address -->
            <div class=""col-sm-4 field-input"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""Email"" id=""Email"" disabled />
                        <label class=""field-placeholder"" for=""Email"">E-mail Address</label>
                    </div>
                </div>
            </div>
        </div>

        <div class=""field-wrapper row"">
            <!-- Village -->
            <div class=""col-sm-4 field-input"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""Village"" id=""Vi");
                // Village, District and Province are the last three display-only fields, filled
                // from org_Village, org_district and org_province.
                WriteLiteral(@"llage"" disabled />
                        <label class=""field-placeholder"" for=""Village"">Village</label>
                    </div>
                </div>
            </div>
            <!-- District -->
            <div class=""col-sm-4 field-input"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""District"" id=""District"" disabled />
                        <label class=""field-placeholder"" for=""District"">District</label>
                    </div>
                </div>
            </div>
            <!--Province -->
            <div class=""col-sm-4 field-phone"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""Province"" id=""Province"" disabled />
                        <label class=""field-placeholder"" for=""Province"">Province</label>
                    </div>
       ");
                // data-parsley-multiple="checkbox" joins both Yes and No boxes into one Parsley
                // group. The required rule is therefore met when either box is ticked, and the
                // error message is shown for the group. Both boxes have no name, so only their
                // checked state is read by the script.
                WriteLiteral(@"         </div>
            </div>
        </div>
    </div>
    <h5 class=""heading"">► PART B: GENERAL INFORMATION</h5>
    <div class=""section-input-form"">
        <label for=""status"" class=""common"">Has the applicant ever applied Group Insurance for its members?</label>
        <label class=""custom-checkbox-container"" style=""margin-left: 35px;"">
            <span class=""custom-checkbox__text common"">Yes</span>
            <input id=""applied1"" type=""checkbox"" data-parsley-multiple=""checkbox"" data-parsley-required data-parsley-error-message=""Please choose at least one option"">
            <span class=""custom-checkbox__checkmark""></span>
        </label>
        <label class=""custom-checkbox-container"">
            <span class=""custom-checkbox__text common"">No</span>
            <input id=""applied2"" type=""checkbox"" data-parsley-multiple=""checkbox"" data-parsley-mincheck=""1"" data-parsley-required data-parsley-error-message=""Please choose at least one option"">
            <span class=""custom-checkbo");
                // These two inputs start without a required rule. The Yes handler enables them and
                // adds required; the No handler removes the rule again and disables them.
                WriteLiteral(@"x__checkmark""></span>
        </label>
    </div>
    <br />
    <div class=""section-input-form"">
        <div class=""field-wrapper row"">
            <!--  Insurance Company Name -->
            <div class=""col-sm-6 field-telephone"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""insuranceCom"" id=""insuranceCom""
                               data-parsley-required-message='Please fill in your Insurance Com' placeholder="" "" />
                        <label class=""field-placeholder"" for=""insuranceCom"">If Yes, please specify the name of insurance company</label>
                    </div>
                </div>
            </div>
            <!--    Termination Date -->
            <div class=""col-sm-6 field-telephone"">
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <input class=""field-input"" type=""text"" name=""Te");
                // The termination date is only a text field with a yyyy-mm-dd hint. No pattern is
                // set, so any text passes and is posted as typed.
                WriteLiteral(@"rminationDate"" id=""TerminationDate""
                               data-parsley-required-message='Please fill in your Termination Date' placeholder="" "" />
                        <label class=""field-placeholder"" for=""TerminationDate"">Date of termination (yyyy-mm-dd)</label>
                    </div>
                </div>
            </div>
        </div>
    </div>

    <h5 class=""heading"">► PART C: REQUIRED BASIS OF COVERAGE, MEMBER LISTING AND PAST CLAIMS EXPERIENCE</h5>
    <i>If there is any claim experience, please attach the information of such claims together with this application form.</i>
    <br />
    <div>
        <table id=""PlansTable"" class=""bordered"" style=""width: 100% !important;"">
            <tr style=""font-size:18px"">
                <th>Packages</th>
                <th>GTL(LAK)</th>
                <th>GADD(LAK)</th>
                <th>GAHIB(LAK)</th>
                <th>No. of Members</th>
            </tr>
            <tr>
                <td class=""td_plan""><b>");
                // The plan checkboxes are disabled and have no name, so the user cannot change
                // them. Their ticks are set only by the PackageDetails loop in the script, which
                // matches rows through the ids PlanN_GTL, PlanN_GADD and PlanN_GAHIB.
                WriteLiteral(@"Plan 1</b></td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">10,000,000</span>
                        <input id=""Plan1_GTL"" value=""10,000,000"" type=""checkbox"" disabled data-parsley-validate=""false"">
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">10,000,000</span>
                        <input id=""Plan1_GADD"" value=""10,000,000"" type=""checkbox"" disabled data-parsley-validate=""false"">
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>
                </td>

                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">100,000</s");
                // Each PlanN_No label receives PackageDetails[p].total for that plan. The labels
                // are shown but not sent.
                WriteLiteral(@"pan>
                        <input id=""Plan1_GAHIB"" value=""100,000"" type=""checkbox"" disabled data-parsley-validate=""false"">
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>
                </td>
                <td>
                    <label id=""Plan1_No""></label>
                </td>
            </tr>
            <tr>
                <td class=""td_plan""><b>Plan 2</b></td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">20,000,000</span>
                        <input id=""Plan2_GTL"" value=""20,000,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">20,000,000</span>
                  ");
                // Plan 2 follows the Plan 1 pattern without data-parsley-validate, which is
                // harmless here because none of these inputs carries a constraint.
                WriteLiteral(@"      <input id=""Plan2_GADD"" value=""20,000,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">200,000</span>
                        <input id=""Plan2_GAHIB"" value=""200,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>
                <td>
                    <label id=""Plan2_No""></label>
                </td>
            </tr>
            <tr>
                <td class=""td_plan""><b>Plan 3</b></td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">30,000,000</span>
                        <input id=""Plan3_GTL"" value=""30,000,000"" type=""c");
                // Plan 3's ids differ only in the number, which the script builds as "#Plan" + i +
                // "_GTL" and so on.
                WriteLiteral(@"heckbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">30,000,000</span>
                        <input id=""Plan3_GADD"" value=""30,000,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>

                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">300,000</span>
                        <input id=""Plan3_GAHIB"" value=""300,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>
                </td>
                <td>
                    <label id=""Plan3_No""></label>
                </td>");
                // Plan 4 is the last row with checkboxes. The script's loop goes up to 5, but
                // there are no Plan5_ inputs, so jQuery finds no elements for them and those calls
                // do nothing.
                WriteLiteral(@"
            </tr>
            <tr>
                <td class=""td_plan""><b>Plan 4</b></td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">50,000,000</span>
                        <input id=""Plan4_GTL"" value=""50,000,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>
                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__text common"">50,000,000</span>
                        <input id=""Plan4_GADD"" value=""50,000,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>

                <td>
                    <label class=""custom-checkbox-container"">
                        <span class=""custom-checkbox__tex");
                // Plan 5 has no benefit boxes; only its member count is shown, in the label with
                // id custMembers. Below it, effective date and quotation number are required, so
                // Parsley blocks Submit until both hold text.
                WriteLiteral(@"t common"">500,000</span>
                        <input id=""Plan4_GAHIB"" value=""500,000"" type=""checkbox"" disabled>
                        <span class=""custom-checkbox__checkmark""></span>
                    </label>

                </td>
                <td>
                    <label id=""Plan4_No""></label>
                </td>
            </tr>
            <tr>
                <td class=""td_plan""><b>Plan 5</b></td>
                <td colspan=""3""></td>
                <td><label id=""custMembers""></label></td>
            </tr>
            <tr>
                <td colspan=""3"">
                    <div class=""input-text-field"">
                        <div class=""field-item"">
                            <input class=""field-input"" type=""text"" name=""effectivedate"" id=""effectivedate""
                                   required data-parsley-required-message='Please fill in Effective Date' placeholder="" "" />
                            <label class=""field-placeholder"" for=""effectivedate"">Eff");
                // The quotaionNum id is spelled this way in both the script selector and here.
                // Both must change together.
                WriteLiteral(@"ective date (yyyy-mm-dd)</label>
                        </div>
                    </div>
                </td>

                <td colspan=""2"">
                    <div class=""input-text-field"">
                        <div class=""field-item"">
                            <input class=""field-input"" type=""text"" name=""quotaionNum"" id=""quotaionNum""
                                   required data-parsley-required-message='Please fill in Quotation Number' placeholder="" "" />
                            <label class=""field-placeholder"" for=""quotaionNum"">Quotation No.</label>
                        </div>
                    </div>
                </td>
            </tr>
            <tr></tr>
        </table>
    </div>
    <br />
    <h5 class=""heading"">► PART D: PAYMENT INFORMATION</h5>
    <div class=""section-input-form"">
            <label for=""status"" class=""common"">Mode of Payment:</label>
            <label class=""custom-checkbox-container"" style=""margin-left: 240px;"">
              ");
                // Mode checkboxes carry no required rule, so Parsley lets Submit through with
                // neither ticked. The value attribute, 1 or 2, is what the script posts as
                // IP_PAYMENT_MODE.
                WriteLiteral(@"  <span class=""custom-checkbox__text common"">Semi-Yearly</span>
                <input id=""mode1"" value=""1"" type=""checkbox""   data-parsley-error-message=""Please choose at least one option"">
                <span class=""custom-checkbox__checkmark""></span>
            </label>
            <label class=""custom-checkbox-container"">
                <span class=""custom-checkbox__text common"">Yearly</span>
                <input id=""mode2"" value=""2"" type=""checkbox""    data-parsley-error-message=""Please choose at least one option"">
                <span class=""custom-checkbox__checkmark""></span>
            </label>
        </div>
    <br/>
    <h5 class=""heading"">► PART E: APPLICANT'S DECLARATION AND ACKNOWLEDGEMENT</h5>
    <p>
        1. To provide complete and correct information on the name, gender, age or date of birth, ID/passport number, Amount of cover/Sum Assured, date of cover starts, Date of cover ends, job position of the Employee/Insured member, including details of the age and Sex of their eligible dependen");
                // The declaration paragraphs are plain text with no fields in them; nothing here
                // is posted.
                WriteLiteral(@"ts, as required by the Company. This information will be used to calculate the premium and the benefits. In case of changes in employees/policy members at later period, the Company will consider all information and employee’s enrolment form to be a part of Group Insurance Application Form<br />
        2. All employees/members who have applied for the insurance, or those who may apply during the policy Year must be full-time, salaried employees or the eligible member of the Applicant.<br />
        3. After the policy in force, should there be new employee/members whose eligibility is terminates, and termination should be effective on the date that the Applicant specifies.<br />
        4. This insurance contract will be effective when the Company has received the first premium payment in full and it is agreed that should there be any concealment of fact or false statements regarding the employees/members will be annulled and the Company has the right to terminate the contract, in accordance with the law.<");
                // The real file input is hidden and opened by the Click To Upload button through
                // the script. Its required rule and error message are evaluated by Parsley when
                // the form is validated.
                WriteLiteral(@"br />
        5. All statements, including those set forth on the attached sheet hereof, are true and complete to the best of my knowledge and belief and they shall form part of the contract for insurance. I understand and agree that no coverage will be in effect until this application is approved by the Company, the full amount due is paid, and a Policy is issued.<br />
    </p>
    <br />
    <div>
        <div class=""field-wrapper row"">
            <!-- Signature of Applicant -->

            <div class=""col-sm-6 field-input"">
                <label><b>Signature of Applicant</b></label>
                <div class=""input-text-field"">
                    <div class=""field-item"">

                        <button type=""button"" id=""custom-button"" class=""cust-button"">Click To Upload</button>
                        <span id=""custom-text"" class=""filespan"">No file chosen, yet.</span>
                        <input type=""file"" id=""Signature"" hidden=""hidden"" name=""Signature"" required class=""field-inpu");
                // The Stamp upload repeats the Signature pattern with its own ids (custom-button1,
                // custom-text1, Stamp), which are wired by the second set of listeners in the
                // script.
                WriteLiteral(@"t"" data-parsley-error-message=""Please choose File"" />
                    </div>
                </div>


            </div>
            <!-- Stamp -->
            <div class=""col-sm-6 field-input"">
                <label><b>Applicant Company Stamp</b></label>
                <div class=""input-text-field"">
                    <div class=""field-item"">
                        <button type=""button"" id=""custom-button1"" class=""cust-button"">Click To Upload</button>
                        <span id=""custom-text1"" class=""filespan"">No file chosen, yet.</span>
                        <input type=""file"" id=""Stamp"" hidden=""hidden"" name=""Stamp"" required class=""field-input"" data-parsley-error-message=""Please choose File"" />
                    </div>
                </div>

            </div>
            
        </div>
        <br />

        <div class=""section-input-form"">
            <div class=""field-wrapper row"">
                <!--ApplicationDate -->
                <div class=""col-sm-4 fie");
                // ApplicationDate has a pattern message but no pattern, so required is its only
                // rule and any non-empty text passes.
                WriteLiteral(@"ld-date"">
                    <div class=""input-text-field"">
                        <div class=""field-item"">
                            <input class=""field-input"" type=""text"" name=""ApplicationDate"" id=""ApplicationDate""
                                   required data-parsley-pattern-message='Please enter a valid Date' placeholder="" "" />
                            <label class=""field-placeholder"" for=""ApplicationDate"">Date (yyyy-mm-dd)</label>
                        </div>

                    </div>
                </div>
                <div class=""col-sm-4 field-input"">
                    <!-- Applicant Name -->
                    <div class=""input-text-field"">
                        <div class=""field-item"">
                            <input class=""field-input"" type=""text"" name=""ApplicantName"" id=""ApplicantName""
                                   required data-parsley-required-message='Please fill in your Applicant Name' placeholder="" "" />
                            <label class=""fi");
                // Name and Position are required and are posted as IP_APPL_APPLICANT_NAME and
                // IP_APPL_APPLICANT_POSITION.
                WriteLiteral(@"eld-placeholder"" for=""ApplicantName"">Name</label>
                        </div>
                    </div>
                </div>
                <div class=""col-sm-4 field-input"">
                    <!-- Position -->
                    <div class=""input-text-field"">
                        <div class=""field-item"">
                            <input class=""field-input"" type=""text"" name=""Position"" id=""Position""
                                   required data-parsley-required-message='Please fill in your Position' placeholder="" "" />
                            <label class=""field-placeholder"" for=""Position"">Position</label>
                        </div>
                    </div>
                </div>
            </div>
        </div>

        <br />

    </div>
");
            }
            );
            // Helpers are created and added after Begin, so they attach to the form's context and
            // not to an outer one.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            // Static attributes are added in the order they appear on the element, and the output
            // keeps that order.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            // Opening and then closing the attribute writer with nothing in between gives the
            // capture that data-submit-form uses.
            BeginWriteTagHelperAttribute();
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            // The Minimized style writes only the attribute name, with no value, so the form gets
            // a bare data-submit-form marker.
            __tagHelperExecutionContext.AddHtmlAttribute("data-submit-form", Html.Raw(__tagHelperStringValueBuffer), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.Minimized);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            // The form helpers may rewrite the element's attributes or add content, such as the
            // end-of-form items, before the output is written.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no helper has already set the content, the captured body lambda is run now.
            // Without this call the form would be written empty.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished start tag, body and end tag to the page's current writer.
            Write(__tagHelperExecutionContext.Output);
            // Pops the form's context. The field then points at the enclosing context, which is
            // null here because the form is not nested in another tag helper element.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // These buttons are outside the form element, so type="submit" submits nothing by
            // itself. Submit does its work through its jQuery click handler.
            WriteLiteral("\r\n<div class=\"row float-right\">\r\n    <button class=\"cta-primary\" type=\"submit\" id=\"Print\"><span>Print</span></button>\r\n    <button class=\"cta-primary\" type=\"submit\" id=\"Attach\"><span>Attach</span></button>\r\n    <button class=\"cta-primary\" type=\"submit\" id=\"Submit\"><span>Submit</span></button>\r\n\r\n</div>\r\n\r\n\r\n");
            // Registers the body under the name Scripts. The lambda runs when the layout renders
            // that section, after this page's main body has been written.
            DefineSection("Scripts", async() => {
                // Parsley is bound once on page load. The Submit handler then validates, collects
                // the values and posts only when isValid() is true. IP_APPL_OTR_GP_INSUR is 1 only
                // when Yes is ticked. IP_PAYMENT_MODE starts at 1, so with neither mode ticked the
                // value sent is 1, the same as Semi-Yearly.
                WriteLiteral(@"


    <script>

        $(document).ready(function () {
            $(""form[name=myForm]"").parsley();

            $('#Submit').click(function () {
                debugger;
                var f = $(""form[name=myForm]"");

                f.parsley().validate();
                var IP_APPL_OTR_GP_INSUR = 0;
                if ($('#applied1').is("":checked"")) {
                    IP_APPL_OTR_GP_INSUR = 1
                }
                else if ($('#applied2').is("":checked"")) {
                    IP_APPL_OTR_GP_INSUR = 0
                }
                var IP_APPL_OTR_GP_INS_NAME = $(""#insuranceCom"").val();
                var IP_APPL_OTR_INS_TERMINATION_DT = $(""#TerminationDate"").val();

                var IP_PAYMENT_MODE = 1;
                if ($('#mode1').is("":checked"")) {
                    IP_PAYMENT_MODE = $('#mode1').val();
                }
                else if ($('#mode2').is("":checked"")) {
                    IP_PAYMENT_MODE = $('#mode2').val();
               ");
                // Each chosen file is posted beside its name, as multipart form data. The insurer
                // name and termination date are read even when No is ticked, so text typed before
                // switching to No is still sent.
                WriteLiteral(@" }

                var IP_APPL_APPLICANT_SIGNATURE_FILE, IP_APPL_COMPANY_STAMP_FILE;
                var files = new FormData();
                var fi = document.getElementById('Signature');
                if (fi.files.length > 0) {
                    IP_APPL_APPLICANT_SIGNATURE_FILE = fi.files[0].name;
                    files.append('Signature', fi.files[0]);
                }
                var fi = document.getElementById('Stamp');
                if (fi.files.length > 0) {
                    IP_APPL_COMPANY_STAMP_FILE = fi.files[0].name;
                    files.append('Stamp', fi.files[0]);
                }
                var IP_APPLICATION_DATE = $(""#ApplicationDate"").val();
                var IP_APPL_APPLICANT_NAME = $(""#ApplicantName"").val();
                var IP_APPL_APPLICANT_POSITION = $(""#Position"").val();
                var IP_APPL_EFFECTIVE_DATE = $(""#effectivedate"").val();
                var IP_APPL_QUOTE_NUM = $(""#quotaionNum"").val();
                if (f.parsley().isValid()) {
                    $.ajax({
                        url: ""ApplicationDataInsert"",
                        type: 'POST',
                        processData: false,
                        contentType: false,
             ");
                // These are added to the files' multipart form data, so each key has to match a
                // parameter name the server reads. The URL is relative to the page: a page at
                // /Home/InsuranceForm posts to /Home/ApplicationDataInsert.
                WriteLiteral(@"           data: toFormData(files, {
                            IP_APPL_EFFECTIVE_DATE: IP_APPL_EFFECTIVE_DATE,
                            IP_APPL_QUOTE_NUM: IP_APPL_QUOTE_NUM,
                            IP_PAYMENT_MODE: IP_PAYMENT_MODE,
                            IP_APPL_OTR_GP_INSUR: IP_APPL_OTR_GP_INSUR,
                            IP_APPL_OTR_GP_INS_NAME: IP_APPL_OTR_GP_INS_NAME,
                            IP_APPL_OTR_INS_TERMINATION_DT: IP_APPL_OTR_INS_TERMINATION_DT,
                            IP_APPLICATION_DATE: IP_APPLICATION_DATE,
                            IP_APPL_APPLICANT_SIGNATURE_FILE: IP_APPL_APPLICANT_SIGNATURE_FILE,
                            IP_APPL_COMPANY_STAMP_FILE: IP_APPL_COMPANY_STAMP_FILE,
                            IP_APPL_APPLICANT_NAME: IP_APPL_APPLICANT_NAME,
                            IP_APPL_APPLICANT_POSITION: IP_APPL_APPLICANT_POSITION
                        }),

                        success: function (response) {
                            if (response.indexOf(""0,"") != 0) {
       ");
                // ApplicationDataInsert answers "<id>, " on success and "0,<message>" on failure,
                // so an answer that starts with "0," shows the database's message instead.
                WriteLiteral(@"                         alert(""Group Insuarnce Application Form Submitted successfully"");
                            }
                            else {
                                alert(response.substring(2));
                            }

                        },
                        failure: function (response) {
                            console.log(response);
                        },
                        error: function (xhr, textStatus, errorThrown) {

                            console.log(xhr);
                        }
                    });
                }
                else {
                    $('.notification-form').removeClass(""d-none"");
                }


            });
        });

        function toFormData(data, fields) {
            $.each(fields, function (key, value) {
                if (value != null) data.append(key, value);
            });
            return data;
        }

        const realFileBtn = document.getElementById(""Signature"");
        const customBtn = document.getElementById(""custom-button"");
        const customTxt = document.getElementById(""custom-text"");

        customBtn.addEventListener(""click"", function () {
       ");
                // Browsers report the path as C:\fakepath\name, and the regex keeps the part after
                // the last slash or backslash: "C:\fakepath\sign (1).png" becomes "sign (1).png".
                // Clearing the picker restores the default text.
                WriteLiteral(@"     realFileBtn.click();
        });

        realFileBtn.addEventListener(""change"", function () {
            if (realFileBtn.value) {
                customTxt.innerHTML = realFileBtn.value.match(
                    /[\/\\]([^\/\\]+)$/
                )[1];
            } else {
                customTxt.innerHTML = ""No file chosen, yet."";
            }
        });
        const realFileBtn1 = document.getElementById(""Stamp"");
        const customBtn1 = document.getElementById(""custom-button1"");
        const customTxt1 = document.getElementById(""custom-text1"");

        customBtn1.addEventListener(""click"", function () {
            realFileBtn1.click();
        });

        realFileBtn1.addEventListener(""change"", function () {
            if (realFileBtn1.value) {
                customTxt1.innerHTML = realFileBtn1.value.match(
                    /[\/\\]([^\/\\]+)$/
                )[1];
            } else {
                customTxt1.innerHTML = ""No file chose");
                // toFormData skips null and undefined values through the loose != null test. For
                // example, with no Stamp chosen, IP_APPL_COMPANY_STAMP_FILE is undefined and its
                // key is left out, while an empty text field is still sent as an empty string. The
                // two file listeners only mirror the chosen name into the span beside each button.
                WriteLiteral(@"n, yet."";
            }
        });


         var PackageDetails =");
#nullable restore
#line 422 "SDK Files for TALNERIX\TALNERIX_WEB\Views\Home\InsuranceForm.cshtml"
                           // Json.Serialize returns the value as JSON markup that Write emits
                           // without HTML encoding, so it becomes a JavaScript literal. A missing
                           // ViewBag entry becomes null.
                           Write(Json.Serialize(ViewBag.PackageDetails));

#line default
#line hidden
#nullable disable
                // The semicolon closes the PackageDetails statement before OrganizationDetails
                // starts on the next line.
                WriteLiteral(";\r\n         var OrganizationDetails =");
#nullable restore
#line 423 "SDK Files for TALNERIX\TALNERIX_WEB\Views\Home\InsuranceForm.cshtml"
                             // The fill code below reads org_name, org_business_nature,
                             // org_Village, org_district, org_province, org_primary_email,
                             // org_telephone and org_phone. The serialized property names must
                             // match these exactly, including case.
                             Write(Json.Serialize(ViewBag.OrganizationDetails));

#line default
#line hidden
#nullable disable
                // The null check skips filling when OrganizationDetails serialized to null,
                // leaving Part A blank. The Yes handler runs on every click, including one that
                // unticks Yes, and each time it clears No and makes both insurer fields enabled
                // and required.
                WriteLiteral(@";
            if(OrganizationDetails != null)
             {
                 $(""#CompanyName"").val(OrganizationDetails.org_name);
                $(""#BusinessNature"").val(OrganizationDetails.org_business_nature);
                $(""#Village"").val(OrganizationDetails.org_Village);
                $(""#District"").val(OrganizationDetails.org_district);
                $(""#Province"").val(OrganizationDetails.org_province);
                $(""#Email"").val(OrganizationDetails.org_primary_email);
                $(""#TelephoneNo"").val(OrganizationDetails.org_telephone);
                $(""#PhoneNo"").val(OrganizationDetails.org_phone);
            }


            $(""#applied1"").click(function () {
                $(""#applied2"").prop(""checked"", false);
                $(""#insuranceCom"").removeAttr('disabled');
                $(""#TerminationDate"").removeAttr('disabled');
                $(""#insuranceCom"").attr('required', 'required');
                $(""#TerminationDate"").attr('required', 'required');");
                // No disables and un-requires the insurer fields and hides their error labels, so
                // an earlier Yes error does not stay on screen. The two mode handlers make the
                // boxes exclusive like radio buttons, though a box can still be unticked, leaving
                // neither ticked.
                WriteLiteral(@"
                

            });
            $(""#applied2"").click(function () {
                $(""#insuranceCom"").removeAttr('required');
                 $(""#TerminationDate"").removeAttr('required');
                $(""#insuranceCom"").attr('disabled', 'disabled');
                $(""#TerminationDate"").attr('disabled', 'disabled');
                $(""#TerminationDate"").removeClass('error');
                $(""#insuranceCom-error"").hide();
                $(""#TerminationDate-error"").hide();
                $(""#applied1"").prop(""checked"", false);
            });
            $(""#mode1"").click(function () {
                $(""#mode2"").prop(""checked"", false);
            });
            $(""#mode2"").click(function () {
                $(""#mode1"").prop(""checked"", false);
            });


        var planArray = [];

        for (var t = 1; t <= PackageDetails.length; t++) {
            planArray.push(PackageDetails[t - 1].plan);
        }

        for (var i = 1; i <= 5; i++) {
      ");
                // jQuery.inArray uses strict equality, so plan values must be numbers: with plan
                // "2" as a string, inArray(2, ["2"]) is -1 and the row stays unticked. index
                // equals p because planArray is built in the same order. Example: [{plan:2,
                // gtl:20000000, gadd:0, gahib:200000, total:15}] ticks Plan2_GTL and Plan2_GAHIB,
                // unticks Plan2_GADD, shows 15 in Plan2_No, and unticks rows 1, 3 and 4.
                WriteLiteral(@"      $(""#Plan"" + i + ""_GTL"").attr('disabled', ""disabled"");
            $(""#Plan"" + i + ""_GADD"").attr('disabled', ""disabled"");
            $(""#Plan"" + i + ""_GAHIB"").attr('disabled', ""disabled"");

            var index = jQuery.inArray(i, planArray)
            if (index == -1) {
                $(""#Plan"" + i + ""_GTL"").prop(""checked"", false);
                $(""#Plan"" + i + ""_GADD"").prop(""checked"", false);
                $(""#Plan"" + i + ""_GAHIB"").prop(""checked"", false);

            }
            else {
                for (var p = 0; p < PackageDetails.length; p++) {
                    if (i == PackageDetails[p].plan) {
                        if (PackageDetails[p].plan == ""5"") {
                            $(""#custMembers"").text(PackageDetails[index].total);
                        }
                        else {
                            if (PackageDetails[p].gtl != 0) $(""#Plan"" + i + ""_GTL"").prop(""checked"", true);
                            else $(""#Plan"" + i + ""_GTL"").prop(""checke");
                // Plan 5 (matched loosely against "5") only sets custMembers, because its row has
                // no checkboxes. formatDate splits on slashes and reverses the three parts, so
                // a/b/c becomes c-b-a. An empty string comes back as an empty string.
                WriteLiteral(@"d"", false);
                            if (PackageDetails[p].gadd != 0) $(""#Plan"" + i + ""_GADD"").prop(""checked"", true);
                            else $(""#Plan"" + i + ""_GADD"").prop(""checked"", false);

                            if (PackageDetails[p].gahib != 0) $(""#Plan"" + i + ""_GAHIB"").prop(""checked"", true);
                            else $(""#Plan"" + i + ""_GAHIB"").prop(""checked"", false);
                            $(""#Plan"" + i + ""_No"").text(PackageDetails[p].total);
                        }
                    }

                }
            }

            }





        function formatDate(dateString) {
            if (dateString != """") {
                var thisDate = dateString.split('/');
                var newDate = [thisDate[2], thisDate[1], thisDate[0]].join(""-"");
                return newDate;
            }
            else {
                return """";
            }
        }
    </script>
");
            }
            );
        }
        #pragma warning restore 1998
        /// <summary>
        /// Members marked RazorInject are set by the page activator before ExecuteAsync runs. This
        /// page uses Json for the embedded ViewBag values and Html for Html.Raw on the form
        /// attribute.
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
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
