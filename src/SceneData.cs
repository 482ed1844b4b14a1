/*
 * Minimal data holder for a scene that carries only a settable name, with no other data or
 * behaviour.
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

namespace LanraTo
{
    public class SceneData
    {
        public string Name { get; set; }
    }

}
