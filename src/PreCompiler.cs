/*
 * Finds Assets/ references in user code and turns them into local paths. ExtractAndPrependUrls
 * prefixes each match with the local base folder. ReplaceSlashes then cleans a path for Windows,
 * and RutaEntranteExiste checks it on disk.
 */
using System.Text.RegularExpressions;

namespace LanraTo
{
    public class PreCompiler
    {
        private string codigoUsuario;
        private string rutaLocalActual;

        public PreCompiler(string codigoUsuario, string rutaLocalActual)
        {
            this.codigoUsuario = codigoUsuario;
            this.rutaLocalActual = rutaLocalActual;
        }

        public List<string> ExtractAndPrependUrls()
        {
            // Matches "Assets/" plus the text after it up to whitespace, with an optional leading
            // quote, skipping any directly preceded by "/"; a closing quote or semicolon stays in
            // the match.
            Regex regex = new Regex(@"(?<!\/)['`\""]?Assets\/[^\s]*");
            MatchCollection matches = regex.Matches(codigoUsuario);

            List<string> extractedUrls = new List<string>();

            foreach (Match match in matches)
            {
                // Only leading quotes are trimmed, so for "Assets/a.png"; the result is
                // Assets/a.png"; and ReplaceSlashes removes the rest.
                string extractedUrl = match.Value.TrimStart('`', '\'', '\"');
                extractedUrls.Add(rutaLocalActual + "\\" + extractedUrl);
            }

            return extractedUrls;
        }

        public string RemoveFirstWordIfAssets(string input)
        {
            // Only a prefix at the very start is removed; "x/Assets/a" comes back unchanged.
            if (input.StartsWith("Assets/"))
            {
                return input.Substring("Assets/".Length);
            }
            return input;
        }
        public string ReplaceSlashes(string input)
        {
            return input.Replace('/', '\\').Replace("'", "").Replace("\"", "").Replace("`", "").Replace(";", "");
        }
        public bool RutaEntranteExiste(string ruta)
        {
            // True for an existing file or an existing folder.
            return File.Exists(ruta) || Directory.Exists(ruta);
        }
    }
}
