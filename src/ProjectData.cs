/*
 * Plain data holder for a project record: a string identifier, a date, a directory string and a
 * name, all settable, with no behaviour.
 */
using System.Net;
using System.Text.Json;
using LanraTo;
using static System.Net.WebRequestMethods;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Text.Json.Nodes;
using System.Security.AccessControl;
using static System.Net.Mime.MediaTypeNames;
using System;

namespace LanraTo
{
    public class ProjectData
    {
        public string Id { get; set; }
        public DateTime Date { get; set; }
        public string Dir { get; set; }
        public string Name { get; set; }
    }
}
