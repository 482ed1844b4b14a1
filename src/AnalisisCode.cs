/*
 * Screens submitted source text with per-language substring blacklists and a few regex shape
 * checks. AnalizaCodigo picks the analyzer from the lower-cased file extension. The Java,
 * JavaScript and Python analyzers return a (status, message) pair: 200 with an empty message when
 * nothing was found, otherwise 400 with one finding per line. The HTML, CSS and plain-text
 * analyzers return only a message string and are not called by the dispatcher. No state is kept
 * between calls, since each call builds its own error list.
 */
using System.Net;
using System.Text.Json;
using LanraTo;
using static System.Net.WebRequestMethods;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Text.Json.Nodes;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using static System.Net.Mime.MediaTypeNames;
using System;
using System.Text.RegularExpressions;
namespace LanraTo
{
    class AnalisisCode
    {
        public AnalisisCode() { }

        /// <summary>
        /// Every check runs with no early return, so a single response lists all findings; code
        /// with no main method and an extra '{' yields two lines and status 400.
        /// </summary>
        public async Task<(int StatusCode, string Message)> AnalizaJava(string code)
        {
            var errores = new List<string>();

            var palabrasProhibidas = new[] { "System.exit", "Runtime.getRuntime", "ProcessBuilder", "exec" };
            foreach (var palabra in palabrasProhibidas)
            {
                // Contains is an ordinal, case-sensitive substring test rather than a word match,
                // so any identifier containing "exec", such as "executor", counts as a use.
                if (code.Contains(palabra))
                {
                    errores.Add($"Uso de palabra prohibida: {palabra}");
                }
            }

            // This runs after the blacklist loop, so blank input just adds one more entry to the
            // list instead of returning early.
            if (string.IsNullOrWhiteSpace(code))
            {
                errores.Add("El código está vacío o solo contiene espacios en blanco.");
            }

            // The \b before class means "subclass Foo" does not satisfy it, while "class Foo"
            // anywhere in the text, including a comment or string, does.
            if (!Regex.IsMatch(code, @"\bclass\s+\w+"))
            {
                errores.Add("El código no contiene una declaración válida de clase.");
            }

            // Only a lower-case main taking the String[] form matches, so "String... args" or
            // "String args[]" produce this error.
            if (!Regex.IsMatch(code, @"public\s+static\s+void\s+main\s*\(\s*String\[\]\s+\w+\s*\)"))
            {
                errores.Add("El código no contiene un método 'main' público y estático.");
            }

            // Every brace is counted, including those inside strings and comments, and their order
            // is ignored: "}{" has one of each and passes.
            var llavesAbiertas = code.Count(c => c == '{');
            var llavesCerradas = code.Count(c => c == '}');

            if (llavesAbiertas != llavesCerradas)
            {
                errores.Add("El código tiene llaves desbalanceadas ('{' y '}').");
            }

            if (errores.Count > 0)
            {
                return (400, string.Join("\n", errores));
            }

            return (200, ""); // Código válido
        }

        /// <summary>
        /// JavaScript gets only the blacklist and the blank check, with no structural rule.
        /// </summary>
        public async Task<(int StatusCode, string Message)> AnalizaJavaScript(string code)
        {
            var errores = new List<string>();

            // Palabras prohibidas en JavaScript
            var palabrasProhibidas = new[] { "eval", "constructor", "setInterval", "window", "document", "alert", "prompt", "confirm" };
            foreach (var palabra in palabrasProhibidas)
            {
                // This is a substring test, so "documentation" or "windowSize" also trigger the
                // entries "document" and "window".
                if (code.Contains(palabra))
                {
                    errores.Add($"Uso de palabra prohibida: {palabra}");
                }
            }

            try
            {
                // Análisis básico del código JavaScript
                if (string.IsNullOrWhiteSpace(code))
                {
                    errores.Add("El código está vacío o solo contiene espacios en blanco.");
                }
            }
            catch (Exception ex)
            {
                errores.Add($"Error al analizar el código: {ex.Message}");
            }

            if (errores.Count > 0)
            {
                return (400, string.Join("\n", errores));
            }

            return (200, string.Empty); // Código válido
        }

        public async Task<(int StatusCode, string Message)> AnalizaPython(string code)
        {
            var errores = new List<string>();

            // Palabras prohibidas en Python
            var palabrasProhibidas = new[] { "exec", "eval", "os.system", "subprocess", "os.popen", "spawn", "os.fork", "__import__", "importlib", "open(" };
            foreach (var palabra in palabrasProhibidas)
            {
                // "open(" keeps its parenthesis, so "reopen(" matches but "open (" with a space
                // does not.
                if (code.Contains(palabra))
                {
                    errores.Add($"Uso de palabra prohibida: {palabra}");
                }
            }

            // Validar si el código está vacío o solo contiene espacios en blanco
            if (string.IsNullOrWhiteSpace(code))
            {
                errores.Add("El código está vacío o solo contiene espacios en blanco.");
            }

            try
            {
                // Análisis básico del código Python
                if (code.Trim().Length == 0)
                {
                    errores.Add("El código no contiene instrucciones ejecutables.");
                }
            }
            catch (Exception ex)
            {
                errores.Add($"Error inesperado al analizar el código: {ex.Message}");
            }

            if (errores.Count > 0)
            {
                return (400, string.Join("\n", errores));
            }

            return (200, string.Empty); // Código válido
        }

        public async Task<string> AnalizaHTML(string code)
        {
            var errores = new List<string>();

            // Validar si contiene etiquetas prohibidas
            var etiquetasProhibidas = new[] { "script", "iframe", "embed", "object" };
            foreach (var etiqueta in etiquetasProhibidas)
            {
                // The match ignores case, allows whitespace after "<" and matches on the prefix
                // only, so "< SCRIPT" and "<objects" are both reported.
                if (Regex.IsMatch(code, $"<\\s*{etiqueta}", RegexOptions.IgnoreCase))
                {
                    errores.Add($"Uso de etiqueta prohibida: <{etiqueta}>");
                }
            }

            // Validar si el código tiene una estructura básica (las etiquetas pueden llevar atributos)
            if (!Regex.IsMatch(code, @"<html(\s[^>]*)?>") || !Regex.IsMatch(code, @"<body(\s[^>]*)?>"))
            {
                // Both opening tags must be present; those patterns are case-sensitive, so
                // "<HTML>" counts as missing while "<body class=x>" passes.
                errores.Add("No se encontró una estructura básica de HTML.");
            }

            return errores.Count > 0 ? string.Join("\n", errores) : "Código HTML válido.";
        }

        public async Task<string> AnalizaCSS(string code)
        {
            var errores = new List<string>();

            // Verifica si hay reglas básicas de CSS
            if (!Regex.IsMatch(code, @"\w+\s*{[^}]*}"))
            {
                // One rule anywhere is enough: "p { color: red; }" matches through "p {", and
                // "#id{}" matches through "id{".
                errores.Add("No se encontraron reglas CSS válidas.");
            }

            return errores.Count > 0 ? string.Join("\n", errores) : "Código CSS válido.";
        }
        public async Task<string> AnalizaTextoPlano(string code)
        {
            return "Texto plano válido.";
        }

        public async Task<(int StatusCode, string Message)> AnalizaCodigo(string code, string extension)
        {
            // Lower-casing makes ".JAVA" route like ".java", and the extension must include its
            // leading dot.
            switch (extension.ToLower())
            {
                case ".java":
                    return await AnalizaJava(code);

                case ".js":
                    return await AnalizaJavaScript(code);

                case ".py":
                    return await AnalizaPython(code);

                // These extensions share the default branch and get the same 400 "not supported"
                // result as unknown ones.
                case ".html":
                case ".css":
                case ".txt":
                default:
                    return (400, $"Extensión {extension} no soportada para análisis.");
            }
        }
    }
}
