/*
 * Wraps the Firebase REST services behind async methods, so callers get null, false or an empty
 * list on most failures. LoginAsync and RegisterUserAsync post to the Identity Toolkit with the
 * API key and return the user id and token that every later call needs. The Firestore and Storage
 * calls all pass through LeerAsync, SubirAsync and EnviarAsync, which send that token as a bearer
 * header. Storage listings are read one level at a time with a '/' delimiter. LeerListado turns a
 * listing into folders first, then files, relative to the requested path.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace LanraTo
{
    /// <summary>
    /// REST client for Firebase: sign-in and sign-up (Identity Toolkit), the user's documents in
    /// Firestore and the user's objects in Storage. The three base addresses are read from
    /// App.config. Cloud paths are usuarioID + "/" + ruta, where ruta is "" or ends with '/'; a
    /// folder is an empty object whose name ends with '/'.
    /// </summary>
    public class Firebase
    {
        /// <summary>
        /// One client shared by every instance; the token goes on each request message rather than
        /// on the client, so sessions with different tokens can share it.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Used only as the key query parameter of the account calls; Firestore and Storage calls
        /// authenticate with the bearer token instead.
        /// </summary>
        private readonly string apiKey;
        /// <summary>
        /// The three base addresses are read from App.config once, when each instance is built.
        /// </summary>
        private readonly string authUrl = ConfigurationManager.AppSettings["FirebaseAuthUrl"];
        private readonly string firestoreUrl = ConfigurationManager.AppSettings["FirestoreUrl"];
        private readonly string storageUrl = ConfigurationManager.AppSettings["FirebaseStorageUrl"];

        public Firebase(string apiKey)
        {
            this.apiKey = apiKey;
        }

        // Inicia sesión; nulls when the e-mail or the password are wrong or there is no server.
        public Task<(string userId, string idToken)> LoginAsync(string email, string password)
        {
            // Sign-in and sign-up share one request shape and differ only in the endpoint verb.
            return CuentaAsync("signInWithPassword", email, password);
        }

        // Crea la cuenta y la deja con la sesión iniciada; nulls on failure.
        public Task<(string userId, string idToken)> RegisterUserAsync(string email, string password)
        {
            return CuentaAsync("signUp", email, password);
        }

        /// <summary>
        /// Builds the address from accion, for example ".../accounts:signUp?key=...".
        /// returnSecureToken asks the service to include an idToken. An error status, a network
        /// failure or an unreadable body all give (null, null).
        /// </summary>
        private async Task<(string userId, string idToken)> CuentaAsync(string accion, string email, string password)
        {
            try
            {
                var body = new JObject { ["email"] = email, ["password"] = password, ["returnSecureToken"] = true };
                var response = await httpClient.PostAsync($"{authUrl}/accounts:{accion}?key={Uri.EscapeDataString(apiKey)}",
                    new StringContent(body.ToString(), Encoding.UTF8, "application/json"));
                if (!response.IsSuccessStatusCode)
                {
                    return (null, null);
                }
                var json = JObject.Parse(await response.Content.ReadAsStringAsync());
                // localId is the user id that prefixes every Firestore and Storage path used
                // below.
                return ((string)json["localId"], (string)json["idToken"]);
            }
            catch (Exception)
            {
                return (null, null);
            }
        }

        // Datos del usuario (USERS/{userId}); null when the document cannot be read.
        public async Task<UserData> GetUserDataAsync(string userId, string idToken)
        {
            // Escaping the id turns any '/' into %2F, so the id always names one document.
            JObject documento = await LeerAsync($"{firestoreUrl}/USERS/{Uri.EscapeDataString(userId)}", idToken);
            if (documento == null)
            {
                return null;
            }
            // Firestore wraps every value in a typed object. Only stringValue is read, so a
            // missing field or one stored with another type reads as null.
            string Campo(string nombre) => (string)documento["fields"]?[nombre]?["stringValue"];
            return new UserData
            {
                Licence = Campo("Licence"),
                License = Campo("License"),
                LicenseStart = Campo("LicenseStart"),
                LicenseEnd = Campo("LicenseEnd"),
                Nombre = Campo("Nombre"),
                Apellidos = Campo("Apellidos"),
                Organizacion = Campo("Organizacion")
            };
        }

        /// <summary>
        /// Failure here gives an empty list, so callers cannot tell an unreadable folder from an
        /// empty one. Formato puts the dot back, so "a.js" gives ".js", and a file without an
        /// extension gives ".".
        /// </summary>
        public async Task<List<ObjetoInfo>> ListarObjetosEnRutaAsync(string ruta, string usuarioID, string tokenID)
        {
            JObject listado = await ListarStorageAsync(usuarioID, tokenID, ruta);
            if (listado == null)
            {
                return new List<ObjetoInfo>();
            }
            return LeerListado(listado, usuarioID, ruta)
                .Select(o => new ObjetoInfo
                {
                    Nombre = o.Name,
                    EsCarpeta = o.IsFolder,
                    Formato = o.IsFolder ? null : "." + o.FileExtension
                }).ToList();
        }

        // Listing of one cloud folder; the extension goes without its dot. Null when it cannot be read.
        public async Task<List<StorageObject>> ListarObjetosEnStorageAsync(string usuarioID, string tokenID, string ruta)
        {
            JObject listado = await ListarStorageAsync(usuarioID, tokenID, ruta);
            return listado == null ? null : LeerListado(listado, usuarioID, ruta);
        }

        // Listing of a folder on this machine (the project's Assets); the extension keeps its dot.
        public async Task<List<StorageObject>> ListarObjetosEnAssets(string ruta)
        {
            // There is no await in this method, so the disk is read synchronously and the task is
            // already complete when it returns.
            var objetos = new List<StorageObject>();
            if (string.IsNullOrEmpty(ruta) || !Directory.Exists(ruta))
            {
                return objetos;
            }
            // Folders come first and files second, each group sorted case-insensitively.
            foreach (string carpeta in Directory.GetDirectories(ruta).OrderBy(c => c, StringComparer.OrdinalIgnoreCase))
            {
                objetos.Add(new StorageObject { Name = Path.GetFileName(carpeta), IsFolder = true, FileExtension = "" });
            }
            foreach (string archivo in Directory.GetFiles(ruta).OrderBy(a => a, StringComparer.OrdinalIgnoreCase))
            {
                // Path.GetExtension keeps the dot, for example ".png", and gives "" when there is
                // none.
                objetos.Add(new StorageObject { Name = Path.GetFileName(archivo), IsFolder = false, FileExtension = Path.GetExtension(archivo) });
            }
            return objetos;
        }

        public async Task<bool> CrearCarpetaAsync(string ruta, string nuevaCarpeta, string usuarioID, string tokenID)
        {
            // A folder is an empty upload whose name ends in '/'. For example, ruta "a/" with
            // nuevaCarpeta "b" creates "uid/a/b/".
            return await SubirAsync($"{usuarioID}/{ruta}{nuevaCarpeta}/", new byte[0], tokenID);
        }

        /// <summary>
        /// Storage has no rename: every object under the old name (the folder and all it holds, or
        /// a single file) is copied to the new name and then deleted.
        /// </summary>
        public async Task<bool> cambiarNombreDeCarpeta(string ruta, string usuarioID, string tokenID, string oldValue, string newValue)
        {
            string viejo = $"{usuarioID}/{ruta}{oldValue}";
            string nuevo = $"{usuarioID}/{ruta}{newValue}";
            // No delimiter is sent, so the listing holds every object below the old name, at any
            // depth.
            JObject listado = await LeerAsync($"{storageUrl}?prefix={Uri.EscapeDataString(viejo)}", tokenID);
            if (listado == null)
            {
                return false;
            }
            // Only the exact name or names under viejo + "/" are kept. Renaming "img" therefore
            // leaves "img2.png" alone, while the folder marker "img/" is still moved.
            var nombres = (listado["items"] ?? new JArray()).Select(i => (string)i["name"])
                .Where(n => n == viejo || n.StartsWith(viejo + "/")).ToList();
            // Each object is moved one at a time: download, upload under the new name, then
            // delete. A failure stops the loop, so objects already handled stay under the new name
            // and the rest stay under the old one.
            foreach (string nombre in nombres)
            {
                var descarga = await EnviarAsync(HttpMethod.Get, $"{storageUrl}/{Uri.EscapeDataString(nombre)}?alt=media", tokenID);
                if (descarga == null
                    || !await SubirAsync(nuevo + nombre.Substring(viejo.Length), await descarga.Content.ReadAsByteArrayAsync(), tokenID)
                    || await EnviarAsync(HttpMethod.Delete, $"{storageUrl}/{Uri.EscapeDataString(nombre)}", tokenID) == null)
                {
                    return false;
                }
            }
            // Returns false when nothing matched the old name, even though no request failed.
            return nombres.Count > 0;
        }

        // Proyectos del usuario (USERS/{usuarioID}/PROYECTS); empty when they cannot be read.
        public async Task<List<ProjectData>> GetProjectsDataAsync(string usuarioID, string tokenID)
        {
            JObject coleccion = await LeerAsync($"{firestoreUrl}/USERS/{Uri.EscapeDataString(usuarioID)}/PROYECTS", tokenID);
            // Firestore leaves "documents" out when the collection is empty, so both a missing key
            // and a failed read give an empty list.
            return (coleccion?["documents"] ?? new JArray()).Select(d => new ProjectData
            {
                Id = ((string)d["name"]).Split('/').Last(),
                Name = (string)d["fields"]?["Name"]?["stringValue"],
                Dir = (string)d["fields"]?["Dir"]?["stringValue"],
                Date = (DateTime?)d["fields"]?["Date"]?["timestampValue"] ?? DateTime.MinValue
            }).ToList();
        }

        public async Task<bool> CreateProjectAsync(string usuarioID, string tokenID, string projectName, string projectDir)
        {
            // Each value uses Firestore's typed shape. Date is UTC in ISO 8601 form with
            // milliseconds and a Z suffix.
            var documento = new JObject
            {
                ["fields"] = new JObject
                {
                    ["Name"] = new JObject { ["stringValue"] = projectName },
                    ["Dir"] = new JObject { ["stringValue"] = projectDir },
                    ["Date"] = new JObject { ["timestampValue"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ") }
                }
            };
            // Posting to the collection lets Firestore pick the document id.
            var response = await EnviarAsync(HttpMethod.Post, $"{firestoreUrl}/USERS/{Uri.EscapeDataString(usuarioID)}/PROYECTS", tokenID,
                new StringContent(documento.ToString(), Encoding.UTF8, "application/json"));
            return response != null;
        }

        private Task<JObject> ListarStorageAsync(string usuarioID, string tokenID, string ruta)
        {
            // The %2F delimiter makes the listing one level deep. Deeper names collapse into
            // "prefixes" entries, one for each subfolder.
            return LeerAsync($"{storageUrl}?prefix={Uri.EscapeDataString($"{usuarioID}/{ruta}")}&delimiter=%2F", tokenID);
        }

        // Folders (prefixes) first, then files; the folder's own marker object is left out.
        private static List<StorageObject> LeerListado(JObject listado, string usuarioID, string ruta)
        {
            // This prefix is cut from every name. For example, the prefix entry "uid/a/b/" under
            // ruta "a/" becomes "b".
            string prefijo = $"{usuarioID}/{ruta}";
            var carpetas = (listado["prefixes"] ?? new JArray()).Select(p => ((string)p).Substring(prefijo.Length).TrimEnd('/'))
                .Select(n => new StorageObject { Name = n, IsFolder = true, FileExtension = "" });
            var archivos = (listado["items"] ?? new JArray()).Select(i => ((string)i["name"]).Substring(prefijo.Length))
                .Where(n => n.Length > 0)
                .Select(n => new StorageObject { Name = n, IsFolder = false, FileExtension = Path.GetExtension(n).TrimStart('.') });
            return carpetas.Concat(archivos).ToList();
        }

        private async Task<bool> SubirAsync(string nombre, byte[] contenido, string tokenID)
        {
            var cuerpo = new ByteArrayContent(contenido);
            cuerpo.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            // A simple media upload. The escaped name carries the full path, with '/' sent as %2F.
            return await EnviarAsync(HttpMethod.Post, $"{storageUrl}?uploadType=media&name={Uri.EscapeDataString(nombre)}", tokenID, cuerpo) != null;
        }

        private async Task<JObject> LeerAsync(string url, string tokenID)
        {
            var response = await EnviarAsync(HttpMethod.Get, url, tokenID);
            // The body is parsed outside EnviarAsync's try block.
            return response == null ? null : JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        // The response when it succeeded; null on an error status or when there is no server.
        private async Task<HttpResponseMessage> EnviarAsync(HttpMethod metodo, string url, string tokenID, HttpContent contenido = null)
        {
            try
            {
                var request = new HttpRequestMessage(metodo, url) { Content = contenido };
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tokenID);
                var response = await httpClient.SendAsync(request);
                // Callers only see whether the call succeeded: a response with an error status is
                // handed back as null.
                return response.IsSuccessStatusCode ? response : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
