/*
 * Keeps one private nullable string in a static class and exposes it only through a getter, so
 * outside code can read it but not change it.
 */
using System.Windows.Forms;
using System.Reflection.Emit;
using Microsoft.Web.WebView2.WinForms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Renci.SshNet;
using Oci.ObjectstorageService.Requests;
using System.Security.Cryptography;
using System.Linq.Expressions;
using Oci.ObjectstorageService;
using Oci.ObjectstorageService.Models;
using Newtonsoft.Json;
using Microsoft.Web.WebView2.Core;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace LanraTo
{
    public static class ThreeModule
    {
        private static string? tm;
        /// <summary>
        /// Callers must handle a null result, since the field is declared nullable.
        /// </summary>
        public static string? getThreeModule() { return tm; }
    }
}
