using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Oci.ObjectstorageService;
using Oci.Common;


namespace LanraTo
{
    /// <summary>
    /// Wraps one user's area in the bucket. Every path begins with usuarioID followed by '/', and
    /// all access goes through HttpClient against the PAR.
    /// </summary>
    public class Oracle
    {
        private readonly string bucketName;
        private readonly string parUrl; // URL del PAR
        private readonly HttpClient httpClient;
        private readonly ObjectStorageClient client;
        private string namespaceName = null;
        private string usuarioID;
        private string Licencia;
        private readonly ObjectStorageClient objectStorageClient;

        public Oracle(string usuarioId, string licencia)
        {
            this.usuarioID = usuarioId;
            this.Licencia = licencia;
            bucketName = "LanraTo_UserProjects";
            // The licence value is used as the pre-authenticated request base URL; every request
            // path is appended to it.
            this.parUrl = Licencia; // Asegúrate de que la URL incluya la barra al final        
            httpClient = new HttpClient();
        }

        public string getUsuarioID()
        {
            return usuarioID;
        }

        /// <summary>
        /// Treats a successful PUT of the user's folder marker as proof that the licence is valid.
        /// The PAR URL is the licence string itself, so a revoked link fails the PUT.
        /// </summary>
        public async Task<bool> CreateFolderAsync()
        {
            bool licenciavigente = false;
            string folderPath = usuarioID;
            try
            {
                string folderPrefix = folderPath.EndsWith("/") ? folderPath : folderPath + "/";
                // The result of this check is overwritten by the PUT outcome below, so only the
                // PUT decides the return value.
                if (await FolderExistsAsync2(folderPrefix))
                {
                    licenciavigente = true;
                }

                // The PAR URL is concatenated directly, so it must end with '/' for the object
                // path to be joined correctly.
                var createRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + folderPrefix)
                {
                    Content = new ByteArrayContent(new byte[0])
                };

                HttpResponseMessage createResponse = await httpClient.SendAsync(createRequest);
                if (createResponse.IsSuccessStatusCode)
                {
                    licenciavigente = true;
                }
                else
                {
                    MessageBox.Show("Your license for LanraTo has expired. Please renew your subscription to continue using the service", createResponse.ReasonPhrase, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    licenciavigente = false;
                }
            }
            catch (Exception ex)
            {
                licenciavigente = false;
                MessageBox.Show("No connection to the server was detected. Please check your connection and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return licenciavigente;
        }

        /// <summary>
        /// A GET of the prefix through the PAR succeeds only if an object with exactly that name
        /// exists. Any network error counts as "not found".
        /// </summary>
        private async Task<bool> FolderExistsAsync2(string folderPrefix)
        {
            try
            {
                HttpResponseMessage response = await httpClient.GetAsync(parUrl + folderPrefix);
                return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                return false; // No existe la carpeta
            }
        }


        /// <summary>
        /// Creates the project folder marker and then a starter settings.json with two sample
        /// scenes. A failed PUT of the marker is reported to the user as an expired licence.
        /// </summary>
        public async Task<bool> CrearProyecto(string nombre)
        {
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombre + "/";

            try
            {
                var createRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + projectFolder)
                {
                    Content = new ByteArrayContent(new byte[0])
                };

                HttpResponseMessage createResponse = await httpClient.SendAsync(createRequest);
                if (createResponse.IsSuccessStatusCode)
                {
                    // Crear archivo 'settings.json'
                    var escenas1 = new List<object>
{
    new
    {
        nombre = "archivo1.js",
        disponible = true
    },
    new
    {
        nombre = "archivo2.js",
        disponible = false
    }
};

                    // Crear una lista para la segunda escena
                    var escenas2 = new List<object>
{
    new
    {
        nombre = "archivo3.js",
        disponible = true
    },
    new
    {
        nombre = "archivo4.js",
        disponible = true
    }
};

                    // Crear una lista de escenas con ambas escenas
                    var escenas = new List<object>
{
    new
    {
        nombre = "Escena1",
        archivos = escenas1
    },
    new
    {
        nombre = "Escena2",
        archivos = escenas2
    }
};

                    // Serializar la lista de escenas con ambas escenas a JSON
                    var settingsContent = JsonConvert.SerializeObject(new { escenas = escenas }, Formatting.Indented);

                    // If the marker PUT succeeds but this one fails, the folder stays behind
                    // without a settings file.
                    string settingsFilePath = projectFolder + "settings.json";
                    var settingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                    {
                        Content = new StringContent(settingsContent, Encoding.UTF8, "application/json")
                    };

                    HttpResponseMessage settingsResponse = await httpClient.SendAsync(settingsRequest);
                    if (settingsResponse.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Error al crear 'settings.json': " + settingsResponse.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Your license for LanraTo has expired. Please renew your subscription to continue using the service", createResponse.ReasonPhrase, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No connection to the server was detected. Please check your connection and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Lists the project folders directly under the user's base folder and returns an empty
        /// list on any failure. Sizes and dates are placeholders: every size stays 0 and both dates
        /// are the current time.
        /// </summary>
        public async Task<List<CarpetaInfo>> ListarCarpetasEnCarpetaBaseAsync()
        {
            var carpetas = new List<CarpetaInfo>();

            try
            {
                string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
                // The listing query is joined with '&' when parUrl already has a query string,
                // otherwise with '?'.
                string listUrl = parUrl + (parUrl.Contains("?") ? "&" : "?") + "prefix=" + Uri.EscapeDataString(baseFolder);

                var response = await httpClient.GetAsync(listUrl);
                if (response.IsSuccessStatusCode)
                {
                    string content = await response.Content.ReadAsStringAsync();
                    var jsonResponse = JObject.Parse(content);
                    var objects = jsonResponse["objects"];

                    var objectSizes = new Dictionary<string, double>();

                    if (objects != null)
                    {
                        foreach (var obj in objects)
                        {
                            string objectName = obj["name"]?.ToString();

                            if (objectName != null)
                            {
                                // Only folder marker objects (names ending in '/') are counted, so
                                // a project with no marker object does not show up.
                                if (objectName.EndsWith("/"))
                                {
                                    // Deeper markers such as "user/proj/sub/" are also kept and
                                    // show up as "proj/sub".
                                    string nombreCarpeta = objectName.Substring(baseFolder.Length).TrimEnd('/');

                                    if (!string.IsNullOrEmpty(nombreCarpeta))
                                    {
                                        var carpetaInfo = new CarpetaInfo
                                        {
                                            Nombre = nombreCarpeta,
                                            FechaCreacion = DateTime.Now,
                                            FechaUltimaModificacion = DateTime.Now,
                                            TamanoEnMB = 0
                                        };
                                        carpetas.Add(carpetaInfo);
                                        objectSizes[objectName] = 0;
                                    }
                                }
                            }
                        }

                        // objectSizes only ever holds 0, so this loop never changes TamanoEnMB.
                        foreach (var carpeta in carpetas)
                        {
                            double tamanoEnMB;
                            if (objectSizes.TryGetValue(baseFolder + carpeta.Nombre + "/", out tamanoEnMB))
                            {
                                carpeta.TamanoEnMB = tamanoEnMB;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error al listar las carpetas: " + response.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo conectar al servidor. Por favor, verifica tu conexión e intenta de nuevo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return carpetas;
        }

        /// <summary>
        /// Always adds "Main.js" with disponible=true, either to the named scene or to a new scene.
        /// It does not check whether Main.js is already listed, so repeated calls add duplicates.
        /// </summary>
        public async Task<bool> AddSceneAndFile(string nombreProyecto, string nombreEscena)
        {
            string nombreArchivo = "Main.js";
            bool disponible = true;
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";

            // Read-modify-write with no version check: two clients updating the same project at
            // once can overwrite each other's changes.
            try
            {
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false;
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                // With this strongly typed target, nested "archivos" values come back as JArray,
                // so a new file is added to an existing scene as a JObject.
                var settings = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(settingsContent);
                var escenas = settings["escenas"];

                // Crear nuevo archivo
                var nuevoArchivo = new Dictionary<string, object>
        {
            { "nombre", nombreArchivo },
            { "disponible", disponible }
        };

                // Buscar si la escena ya existe
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"].ToString() == nombreEscena);

                if (escenaExistente != null)
                {
                    // Si la escena ya existe, agregar el nuevo archivo a su lista
                    ((JArray)escenaExistente["archivos"]).Add(JObject.FromObject(nuevoArchivo));
                }
                else
                {
                    // Si la escena no existe, crear una nueva
                    var nuevaEscena = new Dictionary<string, object>
            {
                { "nombre", nombreEscena },
                { "archivos", new List<Dictionary<string, object>> { nuevoArchivo } }
            };

                    // Agregar la nueva escena a la lista de escenas
                    escenas.Add(nuevaEscena);
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Removes the first scene with the given name from settings.json. Other scenes with the
        /// same name, and the scene's objects in storage, are left in place.
        /// </summary>
        public async Task<bool> DeleteScene(string nombreProyecto, string nombreEscena)
        {
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";

            try
            {
                // Obtener el contenido del archivo 'settings.json'
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false; // Error al obtener el archivo 'settings.json'
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                // A settings file without "escenas", or with a different shape, throws during
                // deserialisation or lookup, and the catch turns that into false.
                var settings = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, object>>>>(settingsContent);
                var escenas = settings["escenas"];

                // Buscar la escena por su nombre
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"].ToString() == nombreEscena);

                if (escenaExistente != null)
                {
                    // Si la escena existe, eliminarla de la lista
                    escenas.Remove(escenaExistente);
                }
                else
                {
                    return false; // No se encontró la escena
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Adds "nombreArchivo.js" to an existing scene and refuses duplicates. Unlike
        /// AddSceneAndFile it never creates the scene and returns false when it is missing.
        /// </summary>
        public async Task<bool> AddFileToScene(string nombreProyecto, string nombreEscena, string nombreArchivo)
        {
            bool disponible = true;
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";


            try
            {
                // Obtener el contenido actual del archivo 'settings.json'
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false; // Error al obtener el archivo 'settings.json'
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                // Deserialising into Dictionary<string, object> leaves nested values as JTokens,
                // which is why "escenas" can be cast to JArray and changed in place.
                var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsContent);

                // Obtener la lista de escenas
                var escenas = settings?["escenas"] as JArray;

                if (escenas == null)
                {
                    return false; // Estructura de archivo 'settings.json' inválida
                }

                // Buscar la escena por su nombre
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"]?.ToString() == nombreEscena);

                if (escenaExistente != null)
                {
                    // Obtener la lista de archivos de la escena
                    var archivos = escenaExistente["archivos"] as JArray;

                    if (archivos == null)
                    {
                        archivos = new JArray();
                        escenaExistente["archivos"] = archivos;
                    }

                    // Verificar si el archivo ya existe en la escena
                    if (archivos.Any(file => file["nombre"]?.ToString() == nombreArchivo+".js"))
                    {
                        return false; // El archivo ya existe, no se hace nada
                    }

                    // Crear el nuevo archivo JSON
                    var nuevoArchivo = new JObject
            {
                { "nombre", nombreArchivo + ".js" },
                { "disponible", disponible }
            };

                    // Agregar el nuevo archivo a la lista
                    archivos.Add(nuevoArchivo);
                }
                else
                {
                    return false;
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Removes a file entry from a scene's list in settings.json. The object in storage is not
        /// deleted.
        /// </summary>
        public async Task<bool> DeleteFileFromScene(string nombreProyecto, string nombreEscena, string nombreArchivo)
        {
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";

            try
            {
                // Obtener el contenido actual del archivo 'settings.json'
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false; // Error al obtener el archivo 'settings.json'
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsContent);

                // Obtener la lista de escenas
                var escenas = settings?["escenas"] as JArray;

                if (escenas == null)
                {
                    return false; // Estructura inválida en 'settings.json'
                }
                // Buscar la escena por su nombre
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"]?.ToString() == nombreEscena);
                if (escenaExistente != null)
                {
                    // Obtener la lista de archivos de la escena
                    var archivos = escenaExistente["archivos"] as JArray;

                    if (archivos == null)
                    {
                        return false; // No hay archivos en la escena
                    }

                    // Buscar y eliminar el archivo por su nombre
                    var archivoExistente = archivos.FirstOrDefault(file => file["nombre"]?.ToString() == nombreArchivo + ".js");

                    if (archivoExistente != null)
                    {
                        archivos.Remove(archivoExistente);
                    }
                    else
                    {
                        return false; // No se encontró el archivo
                    }
                }
                else
                {
                    return false; // No se encontró la escena
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Sets the "disponible" flag of one file in one scene. Returns false if the settings file,
        /// the scene or the file is missing.
        /// </summary>
        public async Task<bool> UpdateFileAvailability(string nombreProyecto, string nombreEscena, string nombreArchivo, bool nuevaDisponibilidad)
        {
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";

            try
            {
                // Obtener el contenido actual del archivo 'settings.json'
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false; // Error al obtener el archivo 'settings.json'
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsContent);

                // Obtener la lista de escenas
                var escenas = settings?["escenas"] as JArray;

                if (escenas == null)
                {
                    return false; // Estructura inválida en 'settings.json'
                }

                // Buscar la escena por su nombre
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"]?.ToString() == nombreEscena);

                if (escenaExistente != null)
                {
                    // Obtener la lista de archivos de la escena
                    var archivos = escenaExistente["archivos"] as JArray;

                    if (archivos == null)
                    {
                        return false; // No hay archivos en la escena
                    }

                    // Buscar el archivo por su nombre
                    var archivoExistente = archivos.FirstOrDefault(file => file["nombre"]?.ToString() == nombreArchivo + ".js");

                    if (archivoExistente != null)
                    {
                        // Actualizar la disponibilidad del archivo
                        archivoExistente["disponible"] = nuevaDisponibilidad;
                    }
                    else
                    {
                        return false; // No se encontró el archivo
                    }
                }
                else
                {
                    return false; // No se encontró la escena
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Swaps a file entry with its neighbour. moverHaciaAbajo=true moves it to index+1,
        /// otherwise to index-1. A move past either end returns false and writes nothing.
        /// </summary>
        public async Task<bool> MoveFilePosition(string nombreProyecto, string nombreEscena, string nombreArchivo, bool moverHaciaAbajo)
        {
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";


            try
            {
                // Obtener el contenido actual del archivo 'settings.json'
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false; // Error al obtener el archivo 'settings.json'
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsContent);

                // Obtener la lista de escenas
                var escenas = settings?["escenas"] as JArray;

                if (escenas == null)
                {
                    return false; // Estructura inválida en 'settings.json'
                }

                // Buscar la escena por su nombre
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"]?.ToString() == nombreEscena);

                if (escenaExistente != null)
                {
                    // Obtener la lista de archivos de la escena
                    var archivos = escenaExistente["archivos"] as JArray;

                    if (archivos == null || archivos.Count == 0)
                    {
                        return false; // No hay archivos en la escena
                    }

                    // Buscar la posición del archivo por su nombre
                    var archivoIndex = archivos.ToList()
                        .FindIndex(file => file["nombre"]?.ToString() == nombreArchivo + ".js");

                    if (archivoIndex == -1)
                    {
                        return false; // No se encontró el archivo
                    }



                    // Determinar la nueva posición del archivo
                    int newIndex = moverHaciaAbajo ? archivoIndex + 1 : archivoIndex - 1;

                    if (newIndex < 0 || newIndex >= archivos.Count)
                    {
                        return false; // Movimiento inválido (fuera de rango)
                    }

                    // Mover el archivo en la lista
                    var archivoToMove = archivos[archivoIndex];
                    // Removing first and then inserting at newIndex gives a swap of neighbours:
                    // [a,b,c] with b moved down becomes [a,c,b].
                    archivos.RemoveAt(archivoIndex);
                    archivos.Insert(newIndex, archivoToMove);
                }
                else
                {
                    return false; // No se encontró la escena
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Renames an entry in settings.json only; the uploaded object keeps its old name. The new
        /// name is not checked for collisions.
        /// </summary>
        public async Task<bool> RenameFileInScene(string nombreProyecto, string nombreEscena, string nombreArchivoActual, string nuevoNombreArchivo)
        {
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";

            try
            {
                // Obtener el contenido actual del archivo 'settings.json'
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false; // Error al obtener el archivo 'settings.json'
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsContent);

                // Obtener la lista de escenas
                var escenas = settings?["escenas"] as JArray;

                if (escenas == null)
                {
                    return false; // Estructura inválida en 'settings.json'
                }

                // Buscar la escena por su nombre
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"]?.ToString() == nombreEscena);

                if (escenaExistente != null)
                {
                    // Obtener la lista de archivos de la escena
                    var archivos = escenaExistente["archivos"] as JArray;

                    if (archivos == null)
                    {
                        return false; // No hay archivos en la escena
                    }

                    // Buscar el archivo por su nombre actual
                    var archivoExistente = archivos.FirstOrDefault(file => file["nombre"]?.ToString() == nombreArchivoActual + ".js");

                    if (archivoExistente != null)
                    {
                        // Actualizar el nombre del archivo
                        archivoExistente["nombre"] = nuevoNombreArchivo + ".js";
                    }
                    else
                    {
                        return false; // No se encontró el archivo
                    }
                }
                else
                {
                    return false; // No se encontró la escena
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Appends a copy of an existing file entry under a new name, keeping its "disponible"
        /// flag. The new name is not checked against existing entries, so duplicates can appear.
        /// </summary>
        public async Task<bool> CloneFileInScene(string nombreProyecto, string nombreEscena, string nombreArchivo, string nuevoNombreArchivo)
        {
            string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
            string projectFolder = baseFolder + nombreProyecto + "/";
            string settingsFilePath = projectFolder + "settings.json";

            try
            {
                // Obtener el contenido actual del archivo 'settings.json'
                var getSettingsRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + settingsFilePath);
                HttpResponseMessage getSettingsResponse = await httpClient.SendAsync(getSettingsRequest);

                if (!getSettingsResponse.IsSuccessStatusCode)
                {
                    return false; // Error al obtener el archivo 'settings.json'
                }

                string settingsContent = await getSettingsResponse.Content.ReadAsStringAsync();
                var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsContent);

                // Obtener la lista de escenas
                var escenas = settings?["escenas"] as JArray;

                if (escenas == null)
                {
                    return false; // Estructura inválida en 'settings.json'
                }

                // Buscar la escena por su nombre
                var escenaExistente = escenas.FirstOrDefault(scene => scene["nombre"]?.ToString() == nombreEscena);

                if (escenaExistente != null)
                {
                    // Obtener la lista de archivos de la escena
                    var archivos = escenaExistente["archivos"] as JArray;

                    if (archivos == null)
                    {
                        return false; // No hay archivos en la escena
                    }

                    // Buscar el archivo por su nombre
                    var archivoExistente = archivos.FirstOrDefault(file => file["nombre"]?.ToString() == nombreArchivo + ".js");

                    if (archivoExistente != null)
                    {
                        // Crear el duplicado
                        var archivoDuplicado = new JObject((JObject)archivoExistente)
                {
                    ["nombre"] = nuevoNombreArchivo + ".js"
                };

                        // Agregar el duplicado a la lista
                        archivos.Add(archivoDuplicado);
                    }
                    else
                    {
                        return false; // No se encontró el archivo
                    }
                }
                else
                {
                    return false; // No se encontró la escena
                }

                // Serializar y guardar el archivo JSON actualizado
                var updatedSettingsContent = JsonConvert.SerializeObject(settings, Formatting.Indented);
                var putSettingsRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + settingsFilePath)
                {
                    Content = new StringContent(updatedSettingsContent, Encoding.UTF8, "application/json")
                };

                var updateResponse = await httpClient.SendAsync(putSettingsRequest);
                if (updateResponse.IsSuccessStatusCode)
                {
                    return true; // Operación exitosa
                }
                else
                {
                    return false; // Falló la actualización del archivo 'settings.json'
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Asks the user for a .js file, uploads it into the project folder and registers it in the
        /// "General" scene. Returns false on cancel, upload failure or registration failure.
        /// </summary>
        public async Task<bool> UploadJavaScriptFileToProject(string nombreProyecto)
        {
            // Abrir el diálogo para seleccionar un archivo JavaScript
            using OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "JavaScript Files (*.js)|*.js",
                Title = "Selecciona un archivo JavaScript"
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string rutaArchivo = openFileDialog.FileName;
                string nombreArchivo = Path.GetFileNameWithoutExtension(rutaArchivo);
                string extensionArchivo = Path.GetExtension(rutaArchivo);

                try
                {
                    // The content is read as text and sent as UTF-8, so bytes that are not valid
                    // in the file's encoding may not survive the round trip.
                    string contenidoArchivo = File.ReadAllText(rutaArchivo);
                    string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
                    string projectFolder = baseFolder + nombreProyecto + "/";
                    string filePath = projectFolder + nombreArchivo + extensionArchivo;

                    // Verificar si el archivo ya existe en el servidor
                    var checkFileRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + filePath);
                    HttpResponseMessage checkFileResponse = await httpClient.SendAsync(checkFileRequest);

                    // A successful GET means an object with this name already exists, and it
                    // triggers the search for a free numbered name.
                    if (checkFileResponse.IsSuccessStatusCode)
                    {
                        // Archivo ya existe, sugerir un nuevo nombre y preguntar si desea sobreescribir
                        string nuevoNombreSugerido = nombreArchivo;
                        int contador = 1;

                        // Generar un nombre si el archivo ya existe
                        while (true)
                        {
                            // Suffixes have no space: "main" becomes "main(1)", then "main(2)",
                            // which differs from the "name (1)" form CrearCarpetaAsync uses.
                            nuevoNombreSugerido = $"{nombreArchivo}({contador})";
                            string nuevoFilePath = projectFolder + nuevoNombreSugerido + extensionArchivo;
                            var checkNewFileRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + nuevoFilePath);
                            HttpResponseMessage checkNewFileResponse = await httpClient.SendAsync(checkNewFileRequest);

                            if (!checkNewFileResponse.IsSuccessStatusCode)
                            {
                                break; // Si el archivo no existe, usamos el nuevo nombre
                            }
                            contador++;
                        }

                        // The free name is worked out before the user is asked, so the extra
                        // requests are made even when the user chooses to overwrite.
                        DialogResult result = CustomMessageBox.Show("The file '" + nombreArchivo + extensionArchivo + "' already exists. Do you want to overwrite it?", "Existing file", "Yes", "No");


                        if (result == DialogResult.Yes)
                        {
                            // Si el usuario elige "Sí", sobreescribir el archivo
                            // No hacemos nada, solo dejamos el archivo con el nombre original
                        }
                        else if (result == DialogResult.No)
                        {
                            // Si elige "No", usar el nuevo nombre sugerido
                            nombreArchivo = nuevoNombreSugerido;
                            // filePath is rebuilt so the upload goes to the suffixed name, and
                            // that suffixed name is also what gets registered in settings.json.
                            filePath = projectFolder + nombreArchivo + extensionArchivo;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Si elige "Cancelar", cerrar el diálogo y no hacer nada
                            return false;
                        }
                    }

                    // Subir el archivo (con el nombre original o sugerido)
                    var uploadFileRequest = new HttpRequestMessage(HttpMethod.Put, parUrl + filePath)
                    {
                        Content = new StringContent(contenidoArchivo, Encoding.UTF8, "application/javascript")
                    };

                    HttpResponseMessage uploadResponse = await httpClient.SendAsync(uploadFileRequest);
                    if (uploadResponse.IsSuccessStatusCode)
                    {
                        // Añadir el archivo a la escena "General" en settings.json. Un proyecto de
                        // CrearProyecto no la tiene: se crea vacía. Un archivo sobrescrito que ya
                        // figura en ella queda registrado tal como estaba.
                        string settingsFilePath = projectFolder + "settings.json";
                        var settings = JObject.Parse(await httpClient.GetStringAsync(parUrl + settingsFilePath));
                        var general = settings["escenas"].FirstOrDefault(escena => (string)escena["nombre"] == "General");
                        if (general == null)
                        {
                            ((JArray)settings["escenas"]).Add(new JObject { { "nombre", "General" }, { "archivos", new JArray() } });
                            var putSettingsResponse = await httpClient.PutAsync(parUrl + settingsFilePath, new StringContent(settings.ToString(), Encoding.UTF8, "application/json"));
                            if (!putSettingsResponse.IsSuccessStatusCode)
                            {
                                return false;
                            }
                        }
                        else if (general["archivos"].Any(archivo => (string)archivo["nombre"] == nombreArchivo + ".js"))
                        {
                            return true;
                        }
                        return await AddFileToScene(nombreProyecto, "General", nombreArchivo);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else
            {
                // Si el usuario cancela la selección de archivo
                return false;
            }
        }


        /// <summary>
        /// Lists the files and folders that sit directly inside ruta under the user's area. Only
        /// one listing page is read.
        /// </summary>
        public async Task<List<ObjetoInfo>> ListarObjetosEnRutaAsync(string ruta)
        {
            var objetos = new List<ObjetoInfo>();

            try
            {
                // Concatenar el usuarioID con la ruta para obtener la ruta completa
                string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";
                // ruta is relative to the user's base folder. A leading '/' is stripped, so "/img"
                // and "img" reach the same prefix.
                string folderPath = ruta.StartsWith("/") ? baseFolder + ruta.Substring(1) : baseFolder + ruta;

                // Asegurarse de que la ruta termine con "/"
                folderPath = folderPath.EndsWith("/") ? folderPath : folderPath + "/";

                // Construir la URL para listar objetos con el prefijo de la ruta
                string listUrl = parUrl + (parUrl.Contains("?") ? "&" : "?") + "prefix=" + Uri.EscapeDataString(folderPath);

                var response = await httpClient.GetAsync(listUrl);
                if (response.IsSuccessStatusCode)
                {
                    string content = await response.Content.ReadAsStringAsync();
                    var jsonResponse = JObject.Parse(content);

                    // Obtener la lista de objetos
                    var objects = jsonResponse["objects"];

                    if (objects != null)
                    {
                        foreach (var obj in objects)
                        {
                            string nombreObjeto = obj["name"]?.ToString();

                            // Comparar solo los objetos que están directamente en la ruta actual
                            if (nombreObjeto != null && nombreObjeto.StartsWith(folderPath))
                            {
                                // Evitar incluir la propia carpeta actual en los resultados
                                if (nombreObjeto == folderPath)
                                {
                                    continue; // Saltar este objeto
                                }

                                // Extraer el nombre del objeto relativo al folderPath y eliminar barras sobrantes
                                string objetoRelativo = nombreObjeto.Substring(folderPath.Length).TrimEnd('/');

                                // Incluir solo los objetos que están en el mismo directorio (no en subdirectorios)
                                if (!objetoRelativo.Contains("/"))
                                {
                                    // Crear el objeto con la información
                                    var objetoInfo = new ObjetoInfo
                                    {
                                        Nombre = objetoRelativo,
                                        EsCarpeta = nombreObjeto.EndsWith("/"), // Es una carpeta si termina con '/'
                                        FechaCreacion = DateTime.Now, // Valor predeterminado, si no está disponible en la API
                                        FechaUltimaModificacion = DateTime.Now, // Valor predeterminado
                                        TamanoEnMB = obj["size"] != null ? Convert.ToDouble(obj["size"].ToString()) / 1048576.0 : 0, // Tamaño en MB
                                        Formato = !nombreObjeto.EndsWith("/") ? Path.GetExtension(nombreObjeto) : null // Formato si no es carpeta
                                    };

                                    objetos.Add(objetoInfo);
                                }
                            }
                        }

                        // Returns early with the filled list. The final return covers null
                        // objects, HTTP failure and exceptions, any of which can give an empty
                        // list.
                        return objetos;
                    }
                }
                else
                {
                    MessageBox.Show("Error al listar los objetos: " + response.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo conectar al servidor. Por favor, verifica tu conexión e intenta de nuevo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return objetos;
        }

        /// <summary>
        /// Creates a subfolder under the user's area. When the name is taken it tries "name (1)",
        /// "name (2)" and so on, and returns false on any failure.
        /// </summary>
        public async Task<bool> CrearCarpetaAsync(string rutaActual, string nuevaCarpeta)
        {
            try
            {
                string baseFolder = usuarioID.EndsWith("/") ? usuarioID : usuarioID + "/";

                // Concatenar la ruta actual y la nueva carpeta, evitando doble barra '/'
                string folderPath = string.IsNullOrEmpty(rutaActual)
                    ? baseFolder
                    : (rutaActual.StartsWith("/") ? baseFolder + rutaActual.Substring(1) : baseFolder + rutaActual);

                folderPath = folderPath.EndsWith("/") ? folderPath : folderPath + "/";

                // Agregar el nombre de la nueva carpeta a la ruta
                string originalFolderName = nuevaCarpeta; // Guardar el nombre original
                string folderNameToUse = nuevaCarpeta; // Nombre de la carpeta que se usará para la creación
                int counter = 1; // Contador para numerar las carpetas existentes
                bool carpetaExiste = true;

                // Bucle para buscar un nombre disponible
                string carpetaUri;
                string rutaCarpeta;
                // Loops until a free name turns up, with one listing request per attempt and no
                // upper bound.
                do
                {
                    rutaCarpeta = folderPath + folderNameToUse + "/";

                    // Builds the target URL with the whole path escaped, slashes included, as a
                    // single segment after the trimmed PAR URL.
                    carpetaUri = $"{parUrl.TrimEnd('/')}/{Uri.EscapeDataString(rutaCarpeta.TrimStart('/'))}";


                    // Verificar si la carpeta ya existe
                    carpetaExiste = await FolderExistsAsync(folderPath + folderNameToUse + "/");

                    if (carpetaExiste)
                    {
                        // Actualizar el nombre de la carpeta a usar con el contador, preservando el nombre original
                        folderNameToUse = $"{originalFolderName} ({counter})";
                        counter++;
                    }
                } while (carpetaExiste); // Repetir hasta encontrar un nombre disponible

                // Crear la carpeta
                var emptyContent = new StringContent(string.Empty); // Usando StringContent en lugar de ByteArrayContent
                HttpResponseMessage createResponse = await httpClient.PutAsync(carpetaUri, emptyContent);

                if (createResponse.IsSuccessStatusCode)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        // Función auxiliar para verificar si la carpeta ya existe
        private async Task<bool> FolderExistsAsync(string carpetaPrefijo)
        {
            try
            {

                // Construir la URL para listar objetos con el prefijo
                string listaUrl = parUrl.TrimEnd('/') + "?prefix=" + Uri.EscapeDataString(carpetaPrefijo) + "&limit=1";


                HttpResponseMessage response = await httpClient.GetAsync(listaUrl);
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync();
                    // data is dynamic, so a response without "objects" gives null, and an
                    // unexpected shape throws a runtime binder exception that the catch turns into
                    // false.
                    dynamic data = JsonConvert.DeserializeObject(json);

                    // Verificar si se encontró algún objeto con ese prefijo (es decir, si la carpeta existe)
                    if (data.objects != null && data.objects.Count > 0)
                    {
                        return true; // El prefijo coincide, la carpeta existe
                    }
                    else
                    {
                        return false; // La carpeta no existe
                    }
                }
                else
                {
                    return false; // La carpeta no existe
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Deletes one object through the PAR and returns true on success or on 404, false on any
        /// other status or exception.
        /// </summary>
        private async Task<bool> DeleteObjectAsync(string objectName)
        {
            try
            {
                // Codificar el nombre del objeto
                string encodedObjectName = Uri.EscapeDataString(objectName);

                // Construir la URI completa para la eliminación
                string deleteUri = parUrl.TrimEnd('/') + "/" + encodedObjectName;

                HttpResponseMessage deleteResponse = await httpClient.DeleteAsync(deleteUri);

                if (deleteResponse.IsSuccessStatusCode)
                {
                    return true;
                }
                else
                {
                    // Manejar el error
                    if (deleteResponse.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // Si el objeto no existe, consideramos que la eliminación fue exitosa
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }


        /// <summary>
        /// Deletes every object returned by one listing call under the prefix. Only the first page
        /// is handled; no start token is followed.
        /// </summary>
        public async Task EliminarObjetosEnCarpetaAsync(string rutaCarpeta)
        {
            try
            {
                // Asegurarse de que la ruta termine con '/'
                string folderPath = rutaCarpeta.EndsWith("/") ? rutaCarpeta : rutaCarpeta + "/";

                // Construir la URL para listar objetos con el prefijo de la carpeta
                string listUrl = parUrl + (parUrl.Contains("?") ? "&" : "?") + "prefix=" + Uri.EscapeDataString(folderPath);

                var response = await httpClient.GetAsync(listUrl);
                if (response.IsSuccessStatusCode)
                {
                    string content = await response.Content.ReadAsStringAsync();
                    var jsonResponse = JObject.Parse(content);
                    var objects = jsonResponse["objects"];

                    if (objects != null)
                    {
                        foreach (var obj in objects)
                        {
                            string objectName = obj["name"]?.ToString();
                            if (!string.IsNullOrEmpty(objectName))
                            {
                                // Ajustar el objectName si comienza con '/'
                                if (objectName.StartsWith("/"))
                                {
                                    objectName = objectName.Substring(1);
                                }

                                // Construir la URL completa para el objeto con el formato correcto
                                var uriBuilder = new Uri(parUrl);
                                string path = uriBuilder.GetLeftPart(UriPartial.Path).TrimEnd('/'); // Ruta base sin la barra al final
                                string query = uriBuilder.Query; // Captura los parámetros de consulta

                                // Construir el objectPath
                                string encodedObjectName = "/" + Uri.EscapeDataString(objectName);
                                string objectPath = path + encodedObjectName + query;

                                // A failed delete does not stop the loop; the remaining objects
                                // are still attempted and each failure is reported.
                                HttpResponseMessage deleteResponse = await httpClient.DeleteAsync(objectPath);

                                if (!deleteResponse.IsSuccessStatusCode)
                                {
                                    MessageBox.Show("Error al eliminar el objeto " + objectName + ": " + deleteResponse.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error al listar los objetos: " + response.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo conectar al servidor. Por favor, verifica tu conexión e intenta de nuevo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public async Task<bool> DeleteFolderAsync(string folderPrefix)
        {
            try
            {
                // Asegurarse de que folderPrefix termine en '/'
                folderPrefix = folderPrefix.EndsWith("/") ? folderPrefix : folderPrefix + "/";

                // Listar todos los objetos con el prefijo de la carpeta
                var listRequest = new HttpRequestMessage(HttpMethod.Get, parUrl + "?prefix=" + Uri.EscapeDataString(folderPrefix));
                HttpResponseMessage listResponse = await httpClient.SendAsync(listRequest);

                if (!listResponse.IsSuccessStatusCode)
                {
                    // Manejar el error
                    return false;
                }

                // Obtener la lista de objetos del contenido de la respuesta
                string listResponseContent = await listResponse.Content.ReadAsStringAsync();

                // Parsear el JSON para obtener la lista de objetos y eliminarlos uno por uno
                var objectList = ParseObjectList(listResponseContent);

                if (objectList.Count == 0)
                {
                    // No hay objetos que eliminar, externamente se interpreta como éxito
                    return true;
                }
                Console.WriteLine($"Objetos encontrados en la carpeta '{folderPrefix}':");

                // Eliminar cada objeto
                foreach (var objectName in objectList)
                {
                    try
                    {
                        // The object name is appended straight after parUrl, so parUrl must end
                        // with '/' for the path to form.
                        var deleteRequest = new HttpRequestMessage(HttpMethod.Delete, parUrl + Uri.EscapeDataString(objectName));
                        await httpClient.SendAsync(deleteRequest);
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // Después de eliminar todos los objetos, eliminar la carpeta
                var deleteFolderRequest = new HttpRequestMessage(HttpMethod.Delete, parUrl + Uri.EscapeDataString(folderPrefix));
                await httpClient.SendAsync(deleteFolderRequest);

                // Verificar si hay objetos restantes bajo la carpeta después de intentar eliminar,
                // con una petición nueva: la ya enviada no puede enviarse otra vez
                listResponse = await httpClient.GetAsync(listRequest.RequestUri);
                listResponseContent = await listResponse.Content.ReadAsStringAsync();
                objectList = ParseObjectList(listResponseContent);

                if (objectList.Count == 0)
                {
                    return true;
                }
                else
                {
                    return false;  // Si sigue habiendo objetos, marcar como fallo
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        /// <summary>
        /// Returns the object names of a listing: {"objects":[{"name":...}, ...]}.
        /// </summary>
        private List<string> ParseObjectList(string responseContent)
        {
            return JObject.Parse(responseContent)["objects"]?.Select(o => (string)o["name"]).ToList() ?? new List<string>();
        }

        private async Task<bool> CopyObjectAsync(string sourceObjectName, string destinationObjectName)
        {
            try
            {
                // Codificar los nombres
                string encodedDestObjectName = Uri.EscapeDataString(destinationObjectName);
                string encodedSourceObjectName = Uri.EscapeDataString(sourceObjectName);

                // Construir la URL completa para la operación Copy Object
                string destUri = parUrl.TrimEnd('/') + "/" + encodedDestObjectName;
                // Source path is built from namespaceName and bucketName; namespaceName is null
                // unless set elsewhere, which gives an empty segment between "/n/" and "/b/".
                string sourceUri = $"/n/{namespaceName}/b/{bucketName}/o/{encodedSourceObjectName}";

                // Crear la solicitud PUT
                var copyRequest = new HttpRequestMessage(HttpMethod.Put, destUri);

                // Agregar el encabezado 'opc-copy-source'
                copyRequest.Headers.Add("opc-copy-source", sourceUri);

                // Enviar la solicitud
                HttpResponseMessage copyResponse = await httpClient.SendAsync(copyRequest);

                if (copyResponse.IsSuccessStatusCode)
                {
                    return true;
                }
                else
                {
                    string responseContent = await copyResponse.Content.ReadAsStringAsync();
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false; // Error inesperado
            }
        }

        private async Task<List<string>> ListObjectsWithPrefixAsync(string prefix)
        {
            var objectNames = new List<string>();

            string nextStartWith = null;
            do
            {
                // Adds "?prefix=" directly, so a parUrl that already carries a query string would
                // end up with two '?' characters.
                string listUrl = parUrl.TrimEnd('/') + "?prefix=" + Uri.EscapeDataString(prefix);
                if (!string.IsNullOrEmpty(nextStartWith))
                {
                    listUrl += "&start=" + Uri.EscapeDataString(nextStartWith);
                }

                HttpResponseMessage response = await httpClient.GetAsync(listUrl);
                if (!response.IsSuccessStatusCode)
                {
                    break;
                }

                var json = await response.Content.ReadAsStringAsync();
                dynamic data = JsonConvert.DeserializeObject(json);

                if (data.objects != null)
                {
                    foreach (var obj in data.objects)
                    {
                        string objectName = (string)obj.name;
                        objectNames.Add(objectName);
                    }
                }

                // Paging continues while the listing returns a nextStartWith token; a failed page
                // ends the loop and returns whatever was gathered so far.
                nextStartWith = data.nextStartWith;
            } while (!string.IsNullOrEmpty(nextStartWith));

            return objectNames;
        }

        /// <summary>
        /// client is never assigned in the shown code, so only the HttpClient is actually disposed.
        /// </summary>
        public void Dispose()
        {
            httpClient.Dispose();
            client?.Dispose();
        }
    }
}
