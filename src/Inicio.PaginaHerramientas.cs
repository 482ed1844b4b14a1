/*
 * Returns one fixed HTML page for a narrow dark side panel, which the Inicio form uses as a
 * string. The page has four identical editor blocks. Each block has a Name field, X/Y/Z fields for
 * Location, Rotation and Scale, and a "Properties" caption ending in a counterclockwise-arrow
 * icon. Nothing is built from form state or arguments, so every call returns the same text.
 */
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using System.Text.Json;
using System.Net.Http;
using Renci.SshNet;
using System.IO.Ports;
using Newtonsoft.Json;
using System.Management;
using SharpDX.XInput;
using System.IO.Compression;
using System.Numerics;
namespace LanraTo
{
    public partial class Inicio : Form
    {
        /// <summary>
        /// Builds nothing at runtime. It returns a single verbatim string literal, so a caller that
        /// changes the page must edit the literal itself. Each call gives identical markup, and no
        /// value is inserted.
        /// </summary>
        private string GetHerramientasHtml()
        {
            // In this @ verbatim string, each doubled quote becomes one quote in the output. The
            // markup has no script element or event handlers, so the page has no behaviour of its
            // own. Its only hooks are the ids item-1, item-2, item-4 and item-3 on the four panel
            // containers, and they appear in that document order. Picking a panel by id and
            // picking it by position therefore give different panels for the last two. The inputs
            // have no id or name. The Bootstrap and Ionicons stylesheets load from public CDNs, so
            // without network access only the inline styles apply.
            return @"
<style>
                    body, html {
                        margin: 0;
                    }
</style>

<html data-bs-theme=""light"" lang=""en"" style=""height: 100vh;background: #1f1f1f;"">

<head>
    <meta charset=""utf-8"" />
    <meta name=""viewport"" content=""width=device-width, initial-scale=1.0, shrink-to-fit=no"" />
    <link rel=""stylesheet"" href=""https://code.ionicframework.com/ionicons/2.0.1/css/ionicons.min.css"">
<!-- Bootstrap CSS -->
        <link href='https://cdn.jsdelivr.net/npm/bootstrap@5.3.0-alpha1/dist/css/bootstrap.min.css' rel='stylesheet' integrity='sha384-...' crossorigin='anonymous'>
        

<style>
        body, html {
            margin: 0;
        }
.focus-ring:focus {
  outline: 0;
  box-shadow: var(--bs-focus-ring-x,0) var(--bs-focus-ring-y,0) var(--bs-focus-ring-blur,0) var(--bs-focus-ring-width) var(--bs-focus-ring-color);
}


.shadow-none {
  box-shadow: none!important;
}



</style>
</head>

<body style=""width: 297px;height: 100%;min-height: 0px;background: #1f1f1f;"">
    <div class=""col-md-4 col-xl-9"" style=""padding-right: 3px;padding-left: 0px;padding-top: 0px;border-top-right-radius: 4px;border-top-left-radius: 4px;width: 100%;height: 100vh;"">
        <div style=""background: #1f1f1f;width: 100%;height: 100vh;border-top-left-radius: 4px;border-top-right-radius: 4px;padding-top: 2px;"">
            <div style=""width: 100%;height: 100vh;background: var(--bs-body-color);"">
                <div style=""width: 100%;height: 100vh;"">
                    <div style=""width: 100%;height: 100%;"">
                        <section style=""color: rgb(113,113,113);padding: 7px;width: 100%;height: 100%;background: #1f1f1f;min-height: 267px;max-height: none;border-radius: 5px;margin-top: 0px;padding-right: 0px;padding-left: 4px;padding-top: 2px;"">
                            <div class=""container scstyle-1 sc-overflow"" style=""width: 100%;height: 100%;padding: 0px;max-width: none;max-height: none;"">
                                <article style=""width: 100%;height: 100%;padding: 0px;"">
                                    <div class=""row"" style=""margin: 0px;width: 100%;height: 100%;"">
                                        <div class=""col"" style=""width: 100%;height: 100%;padding: 0px;background: #1f1f1f;padding-right: 2px;"">
                                            <div class=""d-lg-flex justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-start"" style=""width: 100%;height: 116px;background: #4d575f;margin-top: 1px;padding: 4px;margin-bottom: 6px;border-radius: 3px;"">
                                                <div class=""row d-xxl-flex justify-content-xxl-center align-items-xxl-center"" style=""width: 100%;margin: 0px;"">
                                                    <div class=""col-xxl-12 d-xxl-flex justify-content-xxl-start align-items-xxl-center"" style=""padding-right: 0px;padding-left: 0px;margin-bottom: 3px;width: 100%;"">
                                                        <div id=""item-1"" class=""d-flex d-lg-flex flex-column justify-content-lg-start align-items-lg-start"" style=""height: 95px;background: #1f1f1f;width: 100%;border-radius: 2px;padding: 2px;padding-right: 0px;"">
                                                            <div class=""row"" style=""margin: 0px;width: 100%;height: 100%;"">
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Name&nbsp;&nbsp;</label></div><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 211.5px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;margin-left: 9px;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Location&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Rotation&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Scale&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                    <div class=""col-12 col-lg-10 col-xl-10 col-xxl-10 d-flex d-lg-flex d-xl-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"" style=""padding-left: 0px;padding-right: 0px;margin-top: 0px;""><label class=""col-form-label d-flex d-lg-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-center"" style=""height: 12px;font-size: 12px;color: #ffffff;margin: 0px;margin-top: 0px;width: 100%;padding-top: 0px;padding-bottom: 0px;"">Properties&nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp;&nbsp;<svg class=""bi bi-arrow-counterclockwise"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""font-size: 14px;"">
                                                                <path fill-rule=""evenodd"" d=""M8 3a5 5 0 1 1-4.546 2.914.5.5 0 0 0-.908-.417A6 6 0 1 0 8 2z""></path>
                                                                <path d=""M8 4.466V.534a.25.25 0 0 0-.41-.192L5.23 2.308a.25.25 0 0 0 0 .384l2.36 1.966A.25.25 0 0 0 8 4.466""></path>
                                                            </svg></label></div>
                                                </div>
                                            </div>
                                            <div class=""d-lg-flex justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-start"" style=""width: 100%;height: 116px;background: #4d575f;margin-top: 1px;padding: 4px;margin-bottom: 6px;border-radius: 3px;"">
                                                <div class=""row d-xxl-flex justify-content-xxl-center align-items-xxl-center"" style=""width: 100%;margin: 0px;"">
                                                    <div class=""col-xxl-12 d-xxl-flex justify-content-xxl-start align-items-xxl-center"" style=""padding-right: 0px;padding-left: 0px;margin-bottom: 3px;width: 100%;"">
                                                        <div id=""item-2"" class=""d-flex d-lg-flex flex-column justify-content-lg-start align-items-lg-start"" style=""height: 95px;background: #1f1f1f;width: 100%;border-radius: 2px;padding: 2px;padding-right: 0px;"">
                                                            <div class=""row"" style=""margin: 0px;width: 100%;height: 100%;"">
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Name&nbsp;&nbsp;</label></div><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 211.5px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;margin-left: 9px;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Location&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Rotation&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Scale&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                    <div class=""col-12 col-lg-10 col-xl-10 col-xxl-10 d-flex d-lg-flex d-xl-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"" style=""padding-left: 0px;padding-right: 0px;margin-top: 0px;""><label class=""col-form-label d-flex d-lg-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-center"" style=""height: 12px;font-size: 12px;color: #ffffff;margin: 0px;margin-top: 0px;width: 100%;padding-top: 0px;padding-bottom: 0px;"">Properties&nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp;&nbsp;<svg class=""bi bi-arrow-counterclockwise"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""font-size: 14px;"">
                                                                <path fill-rule=""evenodd"" d=""M8 3a5 5 0 1 1-4.546 2.914.5.5 0 0 0-.908-.417A6 6 0 1 0 8 2z""></path>
                                                                <path d=""M8 4.466V.534a.25.25 0 0 0-.41-.192L5.23 2.308a.25.25 0 0 0 0 .384l2.36 1.966A.25.25 0 0 0 8 4.466""></path>
                                                            </svg></label></div>
                                                </div>
                                            </div>
                                            <div class=""d-lg-flex justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-start"" style=""width: 100%;height: 116px;background: #4d575f;margin-top: 1px;padding: 4px;margin-bottom: 6px;border-radius: 3px;"">
                                                <div class=""row d-xxl-flex justify-content-xxl-center align-items-xxl-center"" style=""width: 100%;margin: 0px;"">
                                                    <div class=""col-xxl-12 d-xxl-flex justify-content-xxl-start align-items-xxl-center"" style=""padding-right: 0px;padding-left: 0px;margin-bottom: 3px;width: 100%;"">
                                                        <div id=""item-4"" class=""d-flex d-lg-flex flex-column justify-content-lg-start align-items-lg-start"" style=""height: 95px;background: #1f1f1f;width: 100%;border-radius: 2px;padding: 2px;padding-right: 0px;"">
                                                            <div class=""row"" style=""margin: 0px;width: 100%;height: 100%;"">
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Name&nbsp;&nbsp;</label></div><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 211.5px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;margin-left: 9px;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Location&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Rotation&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Scale&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                    <div class=""col-12 col-lg-10 col-xl-10 col-xxl-10 d-flex d-lg-flex d-xl-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"" style=""padding-left: 0px;padding-right: 0px;margin-top: 0px;""><label class=""col-form-label d-flex d-lg-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-center"" style=""height: 12px;font-size: 12px;color: #ffffff;margin: 0px;margin-top: 0px;width: 100%;padding-top: 0px;padding-bottom: 0px;"">Properties&nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp;&nbsp;<svg class=""bi bi-arrow-counterclockwise"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""font-size: 14px;"">
                                                                <path fill-rule=""evenodd"" d=""M8 3a5 5 0 1 1-4.546 2.914.5.5 0 0 0-.908-.417A6 6 0 1 0 8 2z""></path>
                                                                <path d=""M8 4.466V.534a.25.25 0 0 0-.41-.192L5.23 2.308a.25.25 0 0 0 0 .384l2.36 1.966A.25.25 0 0 0 8 4.466""></path>
                                                            </svg></label></div>
                                                </div>
                                            </div>
                                            <div class=""d-lg-flex justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-start"" style=""width: 100%;height: 116px;background: #4d575f;margin-top: 1px;padding: 4px;margin-bottom: 6px;border-radius: 3px;"">
                                                <div class=""row d-xxl-flex justify-content-xxl-center align-items-xxl-center"" style=""width: 100%;margin: 0px;"">
                                                    <div class=""col-xxl-12 d-xxl-flex justify-content-xxl-start align-items-xxl-center"" style=""padding-right: 0px;padding-left: 0px;margin-bottom: 3px;width: 100%;"">
                                                        <div id=""item-3"" class=""d-flex d-lg-flex flex-column justify-content-lg-start align-items-lg-start"" style=""height: 95px;background: #1f1f1f;width: 100%;border-radius: 2px;padding: 2px;padding-right: 0px;"">
                                                            <div class=""row"" style=""margin: 0px;width: 100%;height: 100%;"">
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Name&nbsp;&nbsp;</label></div><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 211.5px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;margin-left: 9px;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Location&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Rotation&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                                <div class=""col-12 d-flex justify-content-start align-items-center"" style=""padding: 0px;width: 100%;"">
                                                                    <div class=""d-flex justify-content-start align-items-center"" style=""height: 14px;"">
                                                                        <div style=""width: 55px;""><label class=""form-label"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;width: auto;"">Scale&nbsp;&nbsp;</label></div><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">X&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Y&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" /><label class=""form-label d-flex justify-content-center align-items-center"" style=""margin: 0px;font-size: 12px;color: rgb(255,255,255);height: 100%;"">&nbsp; Z&nbsp;</label><input class=""border-0 shadow-none focus-ring d-lg-flex justify-content-lg-center align-items-lg-center"" type=""text"" style=""width: 59px;height: 100%;background: #c9cbcd;border-radius: 4px;color: #000000;font-size: 12px;padding-left: 4px;font-weight: bold;"" inputmode=""numeric"" />
                                                                    </div>
                                                                </div>
                                                            </div>
                                                        </div>
                                                    </div>
                                                    <div class=""col-12 col-lg-10 col-xl-10 col-xxl-10 d-flex d-lg-flex d-xl-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"" style=""padding-left: 0px;padding-right: 0px;margin-top: 0px;""><label class=""col-form-label d-flex d-lg-flex d-xxl-flex justify-content-start align-items-center justify-content-lg-start align-items-lg-center justify-content-xxl-start align-items-xxl-center"" style=""height: 12px;font-size: 12px;color: #ffffff;margin: 0px;margin-top: 0px;width: 100%;padding-top: 0px;padding-bottom: 0px;"">Properties&nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp;&nbsp;<svg class=""bi bi-arrow-counterclockwise"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""font-size: 14px;"">
                                                                <path fill-rule=""evenodd"" d=""M8 3a5 5 0 1 1-4.546 2.914.5.5 0 0 0-.908-.417A6 6 0 1 0 8 2z""></path>
                                                                <path d=""M8 4.466V.534a.25.25 0 0 0-.41-.192L5.23 2.308a.25.25 0 0 0 0 .384l2.36 1.966A.25.25 0 0 0 8 4.466""></path>
                                                            </svg></label></div>
                                                </div>
                                            </div>
                                        </div>
                                    </div>
                                </article>
                            </div>
                        </section>
                    </div>
                </div>
            </div>
        </div>
    </div>
</body>

</html>
";
        }
    }
}
