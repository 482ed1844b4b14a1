using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.IO;

namespace LanraTo
{
    public class ProjectManager
    {
        private string filePath;

        public ProjectManager(string filePath)
        {
            this.filePath = filePath;
        }

        public string getFilePath()
        {
            return this.filePath;
        }

        // Cargar el archivo XML
        public XDocument LoadProject()
        {
            // Every public operation reloads the document from disk, so changes made through
            // another instance are seen, but two concurrent writers overwrite each other.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("El archivo no existe: " + filePath);
            }
            return XDocument.Load(filePath);
        }

        // Guardar cambios en el archivo XML
        public void SaveProject(XDocument project)
        {
            project.Save(filePath);
        }

        // Crear una escena
        public void AddScene(string sceneName, List<string> classes = null)
        {
            var doc = this.LoadProject();
            // Classes added here carry no state attribute, so they are not returned by
            // GetClassesBySceneShow.
            var projectManager = new XElement("Scene",
                new XElement("Name", sceneName),
                new XElement("Classes", classes?.Select(c => new XElement("Class", c)) ?? Enumerable.Empty<XElement>())
            );

            // Throws NullReferenceException when the root has no <Scenes> element; duplicate scene
            // names are not checked.
            doc.Root.Element("Scenes").Add(projectManager);
            SaveProject(doc);
        }

        // Eliminar una escena
        public void RemoveScene(string sceneName)
        {
            var doc = LoadProject();
            var sceneToRemove = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToRemove != null)
            {
                sceneToRemove.Remove();
                SaveProject(doc);
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe.");
            }
        }

        // Agregar una clase a una escena
        public void AddClassToScene(string sceneName, string className)
        {
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                sceneToUpdate.Element("Classes").Add(new XElement("Class", className));
                SaveProject(doc);
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe.");
            }
        }

        // Eliminar una clase de una escena
        public void RemoveClassFromScene(string sceneName, string className)
        {
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                var classToRemove = sceneToUpdate.Element("Classes")
                    .Elements("Class")
                    .FirstOrDefault(c => c.Value == className);

                if (classToRemove != null)
                {
                    classToRemove.Remove();
                    SaveProject(doc);
                }
                else
                {
                    Console.WriteLine($"La clase '{className}' no existe en la escena '{sceneName}'.");
                }
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe.");
            }
        }

        // Cambiar el orden de una clase en una escena
        public void ChangeClassOrder(string sceneName, string className, int newIndex)
        {
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                var classesElement = sceneToUpdate.Element("Classes");
                var classToMove = classesElement.Elements("Class")
                    .FirstOrDefault(c => c.Value == className);

                if (classToMove != null)
                {
                    var classes = classesElement.Elements("Class").ToList();
                    classes.Remove(classToMove);
                    // newIndex is an index into the list after the class has been removed, so
                    // valid values run from 0 to the remaining count; anything else makes
                    // List.Insert throw ArgumentOutOfRangeException after the document was loaded
                    // but before it is saved, leaving the file untouched.
                    classes.Insert(newIndex, classToMove);

                    // RemoveAll clears attributes of <Classes> as well as its children, and the
                    // removed Class elements are then re-added from the list, so their own state
                    // and other attributes travel with them.
                    classesElement.RemoveAll();
                    classesElement.Add(classes);

                    SaveProject(doc);
                }
                else
                {
                    Console.WriteLine($"La clase '{className}' no existe en la escena '{sceneName}'.");
                }
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe.");
            }
        }

        // Obtener todas las escenas
        public List<string> GetScenes()
        {
            var doc = LoadProject();
            return doc.Root.Element("Scenes")
                .Elements("Scene")
                .Select(scene => scene.Element("Name")?.Value)
                .Where(name => !string.IsNullOrEmpty(name))
                .ToList();
        }

        // Obtener clases de una escena específica
        public class ClassInfo
        {
            public string Name { get; set; }
            public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
        }

        public List<ClassInfo> GetClassesByScene(string sceneName)
        {
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                // Throws NullReferenceException if the scene has no <Classes> element, unlike
                // GetClassesBySceneShow which treats it as empty.
                return sceneToUpdate.Element("Classes")
                    .Elements("Class")
                    .Select(c => new ClassInfo
                    {
                        Name = c.Value,
                        Attributes = c.Attributes()
                                     .ToDictionary(attr => attr.Name.LocalName, attr => attr.Value)
                    })
                    .ToList();
            }
            return new List<ClassInfo>();
        }

        // Obtener clases visibles ('state="Show"') de una escena específica
        public List<ClassInfo> GetClassesBySceneShow(string sceneName)
        {
            var result = new List<ClassInfo>();
            var scenes = LoadProject().Root.Element("Scenes");
            var sceneToUpdate = scenes?.Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate == null)
                return result;

            // The scene element itself is the root of the recursion, so classes directly in the
            // scene come first in the result.
            ProcesarNodoParaClases(sceneToUpdate, result);

            return result;
        }

        private void ProcesarNodoParaClases(XElement nodo, List<ClassInfo> acumulador)
        {
            // Only classes whose state attribute is exactly "Show" are kept; a missing attribute
            // or different case is excluded.
            var clases = nodo.Element("Classes")?.Elements("Class").Where(c => c.Attribute("state")?.Value == "Show");

            if (clases != null)
            {
                foreach (var clase in clases)
                {
                    acumulador.Add(new ClassInfo
                    {
                        Name = clase.Value,
                        Attributes = clase.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value)
                    });
                }
            }

            // Folders nest recursively: each Folder can hold its own Classes and Folders, and
            // results are accumulated depth first with the node's own classes before those of its
            // subfolders.
            var carpetas = nodo.Element("Folders")?.Elements("Folder");

            if (carpetas != null)
            {
                foreach (var carpeta in carpetas)
                {
                    ProcesarNodoParaClases(carpeta, acumulador);
                }
            }
        }

        // Método asíncrono para leer el contenido de un archivo .js dado su path.
        public async Task<string> ReadJsFileContent(string filePath)
        {
            // Verificar si el archivo existe
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("El archivo no existe en la ruta especificada: " + filePath);
            }

            // Leer y retornar el contenido del archivo
            return File.ReadAllText(filePath);
        }
        
        public async Task<string> consultaContenidoDeClase(string escena, string clase) {
            // Only the path is built; the file is not read and its existence is not checked.
            return Path.Combine(Path.ChangeExtension(this.filePath, null), escena, clase);
        }

        public async Task<string> CreateUniqueFileAndAddToSceneAsync(string sceneName, string baseFileName, string extension)
        {
            // Calcular la carpeta física basada en el archivo XML (asumido en ChangeExtension)
            string baseFolderPath = Path.ChangeExtension(this.filePath, null);

            // Carpeta específica para la escena
            string directoryPath = Path.Combine(baseFolderPath, sceneName);

            // Verificar existencia de la carpeta de la escena
            if (!Directory.Exists(directoryPath))
            {
                throw new DirectoryNotFoundException($"El directorio no existe: {directoryPath}");
            }

            // Construir el nombre base del archivo
            string fileName = baseFileName + extension;
            // This local filePath shadows the field, so from here on
            // Path.ChangeExtension(this.filePath, ...) would still read the project path only
            // through "this.".
            string filePath = Path.Combine(directoryPath, fileName);

            // Comprobar si el archivo ya existe (con espera asíncrona)
            int counter = 1;
            // The probe starts at the plain name and then tries "(1)", "(2)" and so on; for
            // baseFileName "Player" and extension ".js" the sequence is Player.js, Player(1).js,
            // Player(2).js. The extension must include its leading dot because it is concatenated
            // directly.
            while (await Task.Run(() => File.Exists(filePath)))
            {
                fileName = $"{baseFileName}({counter}){extension}";
                filePath = Path.Combine(directoryPath, fileName);
                counter++;
            }

            // Crear el archivo de manera asíncrona
            await Task.Run(() => File.WriteAllText(filePath, "// File generated by LanraTo"));

            // Añadir la clase al archivo project.xml
            await AddClassToSceneAsync(sceneName, fileName, "Show");

            // Retornar la ruta del nuevo archivo
            return filePath;
        }

        /// <summary>
        /// Calling with two arguments binds to the two-parameter overload below, which adds no
        /// state attribute, so the optional default here is only reached when the state is passed
        /// explicitly or by name.
        /// </summary>
        public async Task AddClassToSceneAsync(string sceneName, string className, string state = "Show")
        {
            // Cargar el archivo XML
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                // Verificar si <Classes> existe, de lo contrario, crearlo
                var classesElement = sceneToUpdate.Element("Classes");
                if (classesElement == null)
                {
                    classesElement = new XElement("Classes");
                    sceneToUpdate.Add(classesElement);
                }

                // Class names are compared exactly, so an existing entry with the same name leaves
                // the document unchanged but it is still saved.
                if (!classesElement.Elements("Class").Any(c => c.Value == className))
                {
                    var newClass = new XElement("Class", className);

                    // Añadir el atributo state
                    newClass.SetAttributeValue("state", state);

                    classesElement.Add(newClass);
                }

                // Guardar el archivo XML
                SaveProject(doc);
            }
            else
            {
                throw new Exception($"La escena '{sceneName}' no existe en el archivo.");
            }
        }

        /// <summary>
        /// Same lookup and duplicate rule as the overload above, but the new Class element has no
        /// state attribute, so GetClassesBySceneShow will not list it.
        /// </summary>
        public async Task AddClassToSceneAsync(string sceneName, string className)
        {
            // Cargar el archivo XML
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                // Verificar si <Classes> existe, de lo contrario, crearlo
                var classesElement = sceneToUpdate.Element("Classes");
                if (classesElement == null)
                {
                    classesElement = new XElement("Classes");
                    sceneToUpdate.Add(classesElement);
                }

                // Asegurarse de que la clase no se duplique
                if (!classesElement.Elements("Class").Any(c => c.Value == className))
                {
                    classesElement.Add(new XElement("Class", className));
                }

                // Guardar el archivo XML
                SaveProject(doc);
            }
            else
            {
                throw new Exception($"La escena '{sceneName}' no existe en el archivo.");
            }
        }

        public async Task RenameClassInScene(string sceneName, string oldClassName, string newClassName)
        {
            // Cargar el archivo XML
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                // Buscar la clase por nombre dentro de la escena
                var classToRename = sceneToUpdate.Element("Classes")
                    .Elements("Class")
                    .FirstOrDefault(c => c.Value == oldClassName);

                if (classToRename != null)
                {
                   
                    // Manejar el archivo físico
                    string baseFolderPath = Path.ChangeExtension(filePath, null);
                    string sceneFolderPath = Path.Combine(baseFolderPath, sceneName);

                    string oldFilePath = Path.Combine(sceneFolderPath, oldClassName);
                    string newFilePath = Path.Combine(sceneFolderPath, newClassName);

                    // The file move happens before the XML is saved; if File.Move throws because
                    // newClassName already exists, the XML keeps the old name.
                    if (File.Exists(oldFilePath))
                    {
                        File.Move(oldFilePath, newFilePath); // Renombrar el archivo físico
                    }
                    else
                    {
                        Console.WriteLine($"El archivo físico '{oldFilePath}' no existe.");
                    }

                    // Renombrar la clase en el XML
                    classToRename.Value = newClassName;

                    // Guardar el archivo XML modificado
                    SaveProject(doc);
                }
                else
                {
                    Console.WriteLine($"La clase '{oldClassName}' no existe en la escena '{sceneName}'.");
                }
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe en el archivo.");
            }
        }

        public async Task UpdateClassAttribute(string sceneName, string className, string attributeName, string attributeValue)
        {
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes").Elements("Scene").FirstOrDefault(s => s.Element("Name")?.Value == sceneName);
            if (sceneToUpdate != null)
            {
                var classToUpdate = sceneToUpdate.Element("Classes").Elements("Class").FirstOrDefault(c => c.Value == className);
                if (classToUpdate != null)
                {
                    classToUpdate.SetAttributeValue(attributeName, attributeValue);
                    SaveProject(doc);
                }
                else
                {
                    Console.WriteLine($"La clase '{className}' no existe en la escena '{sceneName}'.");
                }
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe en el archivo.");
            }
        }
        
        
        public async Task MoveClassPosition(string sceneName, string className, bool moveUp)
        {
            // Cargar el archivo XML directamente
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                var classesElement = sceneToUpdate.Element("Classes");
                if (classesElement != null)
                {
                    var classes = classesElement.Elements("Class").ToList(); // Lista de elementos <Class>
                    var classToMove = classes.FirstOrDefault(c => c.Value == className);

                    if (classToMove != null)
                    {
                        int index = classes.IndexOf(classToMove); // Índice actual de la clase
                        // A class already first with moveUp, or last without it, gives an index
                        // outside the list and falls to the bounds message without saving.
                        int newIndex = moveUp ? index - 1 : index + 1; // Calcula el nuevo índice

                        // Verificar que el nuevo índice está dentro de los límites
                        if (newIndex >= 0 && newIndex < classes.Count)
                        {
                            // Reorganizar la lista de clases
                            classes.RemoveAt(index);
                            classes.Insert(newIndex, classToMove);

                            // Limpiar y reconstruir el elemento <Classes> directamente
                            classesElement.RemoveAll();
                            foreach (var classElement in classes)
                            {
                                classesElement.Add(classElement);
                            }

                            // Guardar el archivo XML
                            SaveProject(doc);
                        }
                        else
                        {
                            Console.WriteLine($"La clase '{className}' no se puede mover fuera de los límites.");
                        }
                    }
                    else
                    {
                        Console.WriteLine($"La clase '{className}' no existe en la escena '{sceneName}'.");
                    }
                }
                else
                {
                    Console.WriteLine($"La escena '{sceneName}' no contiene elementos <Classes>.");
                }
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe en el archivo.");
            }
        }

        public async Task RemoveClassAndFileAsync(string sceneName, string className)
        {
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")
                .Elements("Scene")
                .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

            if (sceneToUpdate != null)
            {
                var classToRemove = sceneToUpdate.Element("Classes")
                    .Elements("Class")
                    .FirstOrDefault(c => c.Value == className);

                if (classToRemove != null)
                {
                    // Eliminar la clase del XML
                    classToRemove.Remove();
                    SaveProject(doc);

                    // Manejar el archivo físico
                    string baseFolderPath = Path.ChangeExtension(this.filePath, null);
                    string sceneFolderPath = Path.Combine(baseFolderPath, sceneName);
                    string filePath = Path.Combine(sceneFolderPath, className);

                    if (File.Exists(filePath))
                    {
                        await Task.Run(() => File.Delete(filePath)); // Eliminar el archivo físico
                    }
                    else
                    {
                        Console.WriteLine($"El archivo físico '{filePath}' no existe.");
                    }
                }
                else
                {
                    Console.WriteLine($"La clase '{className}' no existe en la escena '{sceneName}'.");
                }
            }
            else
            {
                Console.WriteLine($"La escena '{sceneName}' no existe en el archivo.");
            }
        }
        
        
        
        //escena nueva, elemento a la vista
         public async Task<bool> AddClassToSceneWithState(string sceneName, string className, string state)
        {
            try
            {
                // Crear carpeta física primero
                if (!CreatePhysicalFolderForScene(sceneName))
                {
                    return false;
                }
                
                var doc = this.LoadProject();
                
                // Buscar la escena existente o crearla
                var sceneToUpdate = doc.Root.Element("Scenes")?
                    .Elements("Scene")
                    .FirstOrDefault(s => s.Element("Name")?.Value == sceneName);

                // Si la escena no existe, crearla
                if (sceneToUpdate == null)
                {
                    // A missing <Scenes> element leaves the lookup above null, and it is created
                    // here.
                    var scenesElement = doc.Root.Element("Scenes");
                    if (scenesElement == null)
                    {
                        scenesElement = new XElement("Scenes");
                        doc.Root.Add(scenesElement);
                    }

                    sceneToUpdate = new XElement("Scene",
                        new XElement("Name", sceneName),
                        new XElement("Classes")
                    );
                    
                    scenesElement.Add(sceneToUpdate);
                }

                // Verificar si existe el elemento <Classes>
                var classesElement = sceneToUpdate.Element("Classes");
                if (classesElement == null)
                {
                    classesElement = new XElement("Classes");
                    sceneToUpdate.Add(classesElement);
                }

                // Verificar si la clase ya existe
                if (!classesElement.Elements("Class").Any(c => c.Value == className))
                {
                    var newClass = new XElement("Class", className);
                    newClass.SetAttributeValue("state", state);
                    classesElement.Add(newClass);

                    SaveProject(doc);
                    return true;
                }

                // False is returned both for a duplicate class and for any exception, so callers
                // cannot tell them apart.
                return false; // La clase ya existe
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Crea la carpeta física para una escena y el archivo XUMain.js por defecto
        /// </summary>
        /// <param name="sceneName">Nombre de la escena</param>
        /// <returns>True si la carpeta y archivo se crearon correctamente</returns>
        public bool CreatePhysicalFolderForScene(string sceneName)
        {
            try
            {
                string baseFolderPath = Path.ChangeExtension(filePath, null);
                string sceneFolderPath = Path.Combine(baseFolderPath, sceneName);
                
                // Crear carpeta si no existe
                if (!Directory.Exists(sceneFolderPath))
                {
                    Directory.CreateDirectory(sceneFolderPath);
                }

                // Crear archivo XUMain.js por defecto si no existe
                string xuMainPath = Path.Combine(sceneFolderPath, "XUMain.js");
                // An existing XUMain.js is never overwritten, so calling this again on an existing
                // scene is harmless.
                if (!File.Exists(xuMainPath))
                {
                    File.WriteAllText(xuMainPath, "// Archivo generado automáticamente: XUMain.js");
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        
public async Task<List<SceneData>> ListarScenesProyecto()
{
    try
    {
        var doc = LoadProject(); // Carga el documento XML del proyecto

        // Obtener los nodos <Scenes> y <Scene> a partir del archivo XML
        var scenesNode = doc.Root.Element("Scenes")?.Elements("Scene");

        // Convertir directamente a SceneData según los nodos XML
        var scenes = scenesNode?.Select(scene => new SceneData
        {
            Name = scene.Element("Name")?.Value
        }).Where(sceneData => !string.IsNullOrEmpty(sceneData.Name)).ToList();

        // Devolver las escenas encontradas: si no hay, devuelve una lista vacía
        return scenes ?? new List<SceneData>();
    }
    catch (Exception ex)
    {
        // Si ocurre alguna excepción, también devuelve una lista vacía
        Console.WriteLine($"Error al listar escenas: {ex.Message}");
        return new List<SceneData>();
    }
} 
   
   
   
   
    /// <summary>
    /// Elimina una escena del XML y su carpeta física asociada
    /// </summary>
    /// <param name="nombreEscena">Nombre de la escena a eliminar</param>
    /// <returns>True si la escena se eliminó exitosamente</returns>
    public async Task<bool> borraEscena(string nombreEscena)
    {
        try
        {
            var doc = LoadProject();
            var sceneToDelete = doc.Root.Element("Scenes")?
                .Elements("Scene")
                .FirstOrDefault(scene => scene.Element("Name")?.Value == nombreEscena);

            if (sceneToDelete != null)
            {
                // Eliminar la escena del XML
                sceneToDelete.Remove();
                // The XML is saved before the folder is removed; a false result can therefore mean
                // the scene is gone from the project but its folder remains, or the folder simply
                // never existed.
                SaveProject(doc);

                // Eliminar la carpeta física
                if (DeletePhysicalFolderForScene(nombreEscena))
                {
                    return true;
                }
                else
                {
                    // La escena se eliminó del XML pero no se pudo eliminar la carpeta física
                    Console.WriteLine($"Advertencia: La escena '{nombreEscena}' se eliminó del proyecto pero no se pudo eliminar la carpeta física.");
                    return false;
                }
            }

            return false; // La escena no existe
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Elimina la carpeta física de una escena
    /// </summary>
    /// <param name="sceneName">Nombre de la escena</param>
    /// <returns>True si se eliminó la carpeta correctamente</returns>
    private bool DeletePhysicalFolderForScene(string sceneName)
    {
        try
        {
            string baseFolderPath = Path.ChangeExtension(filePath, null);
            string sceneFolderPath = Path.Combine(baseFolderPath, sceneName);
            
            if (Directory.Exists(sceneFolderPath))
            {
                // Recursive delete removes every script file inside the scene folder along with
                // it.
                Directory.Delete(sceneFolderPath, recursive: true);
                return true;
            }
            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }
    
    
    
    /// <summary>
    /// Cambia el nombre de una escena en el XML y su carpeta física asociada
    /// </summary>
    /// <param name="nombreViejo">Nombre actual de la escena</param>
    /// <param name="nombreNuevo">Nuevo nombre para la escena</param>
    /// <returns>True si el cambio se realizó exitosamente</returns>
    public async Task<bool> cambiarNombreEscena(string nombreViejo, string nombreNuevo)
    {
        try
        {
            var doc = LoadProject();
            var sceneToUpdate = doc.Root.Element("Scenes")?
                .Elements("Scene")
                .FirstOrDefault(scene => scene.Element("Name")?.Value == nombreViejo);

            if (sceneToUpdate != null)
            {
                // Cambiar el nombre de la escena en el XML
                sceneToUpdate.Element("Name").Value = nombreNuevo;
                // The new name is saved before the folder is renamed, and put back below when the
                // folder cannot be (another scene's folder already has that name, for example).
                SaveProject(doc);

                // Cambiar el nombre de la carpeta física
                if (RenamePhysicalFolderForScene(nombreViejo, nombreNuevo))
                {
                    return true;
                }
                else
                {
                    // No se pudo cambiar la carpeta física: el XML vuelve al nombre viejo
                    sceneToUpdate.Element("Name").Value = nombreViejo;
                    SaveProject(doc);
                    Console.WriteLine($"Advertencia: No se pudo cambiar la carpeta física de la escena; se conserva su nombre.");
                    return false;
                }
            }

            return false; // No se encontró la escena
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Cambia el nombre de la carpeta física de una escena
    /// </summary>
    /// <param name="oldName">Nombre actual de la escena</param>
    /// <param name="newName">Nuevo nombre para la escena</param>
    /// <returns>True si se cambió el nombre de la carpeta correctamente</returns>
    private bool RenamePhysicalFolderForScene(string oldName, string newName)
    {
        try
        {
            string baseFolderPath = Path.ChangeExtension(filePath, null);
            string oldFolderPath = Path.Combine(baseFolderPath, oldName);
            string newFolderPath = Path.Combine(baseFolderPath, newName);

            if (Directory.Exists(oldFolderPath))
            {
                // Directory.Move throws if the target folder exists, which is caught and reported
                // as false; the caller then puts the old name back in the XML.
                Directory.Move(oldFolderPath, newFolderPath);
                return true;
            }
            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }
    }
    
}
