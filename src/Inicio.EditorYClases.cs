/*
 * Drives two WebView2 panes on the main form: a folder listing and an HTML class list, plus a
 * JavaScript editor page. The form field ruta holds the current folder path. ManejarIrAtras moves
 * ruta to its parent folder, and panel30_Click creates a folder in it through _login. Both then
 * rebuild the listing HTML with GetHerramientasSistemaDeArchivos and load it into SistemaArchivos.
 * GetAceEditorHtml and GetClasesHtml return complete HTML documents whose scripts call back into
 * the host through chrome.webview.postMessage. WebView2EditorJS_WebMessageReceived2 receives those
 * posted strings.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Text.Json;
using static LanraTo.ProjectManager;
using File = System.IO.File;
using LanraTo.Properties;
using LanraTo.HTML;
namespace LanraTo
{
    public partial class Inicio : Form
    {
        /// <summary>
        /// Moves ruta up one folder level and reloads the listing. If ruta is empty or contains no
        /// "/", ruta is left unchanged and the same folder is listed again.
        /// </summary>
        private async void ManejarIrAtras()
        {
            // The wait cursor is set before the awaited listing call and is reset after the new
            // page has been handed to the WebView.
            Cursor.Current = Cursors.WaitCursor;

            
            // Holds the position of the slash that ends the parent folder. It stays -1 when ruta
            // is not trimmed.
            int indice = -1;
            // Verificar que la variable no esté vacía y que contenga el separador
            if (!string.IsNullOrEmpty(ruta) && ruta.Contains("/"))
            {
                // The search starts at Length - 2, so a trailing slash is skipped and the slash
                // before it is found. For example, "docs/img/" has length 9, so the search starts
                // at index 7, finds the slash at index 4, and ruta becomes "docs/".
                indice = ruta.LastIndexOf("/", ruta.Length - 2);
                // Index 0 is treated like not found. For "docs/" the search starts at index 3 and
                // finds no slash (-1). For "/docs/" the only earlier slash is at 0. Both cases
                // clear ruta.
                if (indice > 0) // Asegurar que hay un separador
                {
                    // The slash is kept, so ruta keeps its trailing-slash form for the next step
                    // back.
                    ruta = ruta.Substring(0, indice + 1); // Acortar hasta el separador inclusive
                }
                else
                {
                    // With one level left, ruta becomes the empty string, and the listing below is
                    // requested for that empty path.
                    ruta="";
                }
            }



            // Builds the complete listing HTML for the new ruta. NavigateToString replaces the
            // whole page, so nothing from the previous listing stays in the pane.
            // SistemaArchivos.CoreWebView2 must already be initialized here, because it is null
            // until WebView2 has finished creating its core.
            string newHtmlContent = await GetHerramientasSistemaDeArchivos(ruta);
            SistemaArchivos.CoreWebView2.NavigateToString(newHtmlContent);

            // Cursor.Current only changes the cursor shown right now. Resetting it here ends the
            // wait state that was started above.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds a folder name from the current listing. Each folder at listing index i replaces
        /// the proposal with "nombreBase (i)", so the last folder's index wins. The index counts
        /// every entry, files included. For example, a listing of [file, folder, folder] gives "New
        /// Folder (2)". With no folders, the base name comes back unchanged. A proposal that a folder
        /// of the listing already has goes on counting from the listing's size until it is free.
        /// </summary>
        private async Task<string> ObtenerNombreCarpetaUnicoAsync(string ruta, string nombreBase)
        {
            // Starts from the base name, so an empty listing, or one with no folders, returns
            // nombreBase unchanged.
            string nombrePropuesto = nombreBase;

            // The listing is read for the same ruta that the caller will create the folder in. The
            // proposal is checked only against this snapshot.
            List<ObjetoInfo> objetos = await _login.ListarObjetosEnRutaAsync(ruta);

            for (int i = 0; i < objetos.Count; i++)
            {
                if (objetos[i].EsCarpeta)
                {
                    nombrePropuesto = $"{nombreBase} ({i})";
                }
            }
            // The condition is checked before the first pass, so each replacement uses
            // objetos.Count and counts up from there. For example, with [folder "New Folder (0)",
            // file], the first loop proposes "New Folder (0)". That name is taken, so i = 2 gives
            // "New Folder (2)", which is free, and the loop stops. Only folders block a name, and
            // the comparison is the case-sensitive string ==.
            for (int i = objetos.Count; objetos.Any(o => o.EsCarpeta && o.Nombre == nombrePropuesto); i++)
            {
                nombrePropuesto = $"{nombreBase} ({i})";
            }

            return nombrePropuesto;
        }

        /// <summary>
        /// Creates a folder in the current ruta, named "New Folder" or a numbered variant, then
        /// reloads the listing.
        /// </summary>
        private async void panel30_Click(object sender, EventArgs e)
        {
            // The cursor is reset in the finally block, so it returns to default whether the
            // create succeeds, returns false or throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The name is worked out from a listing fetched before the create call, and the
                // two steps run one after the other.
                string newName = await ObtenerNombreCarpetaUnicoAsync(ruta, "New Folder");

                // CrearCarpetaAsync receives the folder path and the new name separately. Its bool
                // result decides whether the pane is refreshed.
                bool accept = await _login.CrearCarpetaAsync(ruta, newName);

                // Recargar los archivos y carpetas de la ruta actual
                if (accept)
                {
                    
                    // Rebuilds the listing so the new folder shows up. When the result is false,
                    // the old page stays as it is.
                    string newHtmlContent = await GetHerramientasSistemaDeArchivos(ruta);
                    SistemaArchivos.CoreWebView2.NavigateToString(newHtmlContent);
                }                            

               
            }

            catch (Exception)
            {

                
            }
            finally
            {
                // Any exception from naming, creating or reloading is caught above and discarded,
                // so the only visible result of a failure is that the listing is not refreshed.
                Cursor.Current = Cursors.Default;
            }
            
        }

        /// <summary>
        /// Returns the HTML for an Ace-based JavaScript editor to be loaded into a WebView2. The
        /// page talks to the host only by posting the editor text.
        /// </summary>
        private string GetAceEditorHtml()
        {
            
            HTML.Ace.getAce();
            HTML.Ace.getBg();

            // The page loads Ace and language_tools and sets up a full-size JavaScript editor with
            // the monokai theme at 16px. On every session change it posts the editor's full text
            // as a plain string, not JSON. After a paste it posts the text again in a setTimeout
            // of 0, so the pasted text is already in the buffer. The custom completer offers
            // console.log() when the document contains "console" and the prefix starts with "log".
            // With an empty prefix it offers function, var, let and const.
            string htmlAceMonaco = @"<!DOCTYPE html>
<html lang=""es"">
<head>
  <meta charset=""UTF-8"">
  <title>Ace Editor en WebView2 con Predicción de Código JavaScript</title>
  <style>
    body, html {
      height: 100%;
      margin: 0;

    }
    /* Contenedor del editor: posición relativa y overflow visible para que las sugerencias se muestren dentro */
    #editor {
      width: 100%;
      height: 100%;
      background-color: #212529;
      position: relative;
      overflow: visible;

    }
    .ace_scrollbar::-webkit-scrollbar {
      height: 7px;
      width: 10px;
      margin-right: 8px;
    }
    .ace_scrollbar::-webkit-scrollbar-track {
      box-shadow: inset 0 0 6px rgba(0,0,0,0.3);
      background-color: var(--bs-body-color);
      border-radius: 10px;
    }
    .ace_scrollbar::-webkit-scrollbar-thumb {
      background-color: #2d2e33;
      outline: 1px solid #2d2e33;
      border-radius: 10px;
    }
    /* Estilo para la ventana de autocompletado */
    .ace_autocomplete {
      z-index: 9999 !important;
      position: absolute !important;
    }
  </style>
</head>
<body>
  <div id=""editor""></div>

  <!-- Cargar Ace Editor y la extensión language_tools desde la CDN -->
  <script src=""https://cdnjs.cloudflare.com/ajax/libs/ace/1.5.3/ace.js"" integrity=""sha512-..."" crossorigin=""anonymous""></script>
  <script src=""https://cdnjs.cloudflare.com/ajax/libs/ace/1.5.3/ext-language_tools.js"" integrity=""sha512-..."" crossorigin=""anonymous""></script>

  <script>
    // Inicializar Ace Editor en modo JavaScript
    var editor = ace.edit(""editor"");
    editor.setTheme(""ace/theme/monokai"");
    editor.session.setMode(""ace/mode/javascript"");
    
    // Cargar worker modificado
    ace.config.setModuleUrl(""ace/mode/javascript_worker"", ""./worker-javascript.js"");

    // Cargar la extensión de búsqueda
     ace.config.loadModule(""ace/ext/searchbox"", function(module) {
        // Asocia el módulo de búsqueda al editor
        //module.Search(editor);
        // Opcional: si NO quieres que Ctrl+F abra el cuadro de Ace automáticamente,
        // remueve el atajo por defecto:
        editor.commands.bindKey(""Ctrl-F"", null);
    });

    
    // Habilitar autocompletado, live autocompletion y snippets
    editor.setOptions({
      enableBasicAutocompletion: true,
      enableLiveAutocompletion: true,
      enableSnippets: true,
      fontSize: ""16px""
    });
    
    // Completer personalizado para predicción de código (siempre JavaScript)
    var customCompleter = {
      getCompletions: function(editor, session, pos, prefix, callback) {
        var content = session.getValue(); // Obtener el contenido del editor
        var suggestions = [];
        
        // Ejemplo: si se encuentra ""console"" y se escribe ""log"", sugiere ""console.log()""
        if (content.indexOf(""console"") !== -1 && prefix.startsWith(""log"")) {
          suggestions.push({
            caption: ""console.log()"",
            value: ""console.log()"",
            meta: ""snippet""
          });
        }
        
        // Sugerencias generales cuando el prefijo esté vacío
        if (prefix === """") {
          suggestions.push({ caption: ""function"", value: ""function"", meta: ""keyword"" });
          suggestions.push({ caption: ""var"", value: ""var"", meta: ""keyword"" });
          suggestions.push({ caption: ""let"", value: ""let"", meta: ""keyword"" });
          suggestions.push({ caption: ""const"", value: ""const"", meta: ""keyword"" });
        }
        callback(null, suggestions);
      }
    };

    // Registrar el completador personalizado
    var langTools = ace.require(""ace/ext/language_tools"");
    langTools.addCompleter(customCompleter);
    
    // Detectar cambios y enviarlos a la aplicación WebView2
    editor.session.on(""change"", function() {
      const content = editor.getValue();
      if (window.chrome && window.chrome.webview) {
        window.chrome.webview.postMessage(content);
      }
    });

    //Detectar pegado y enviar el contenido actualizado
    editor.on(""paste"", function() {
      // Forzar la lectura y envio del contenido actualizado despues del pegado
      setTimeout(function() {
        const content = editor.getValue();
        if (window.chrome && window.chrome.webview) {
          window.chrome.webview.postMessage(content);
        }
      }, 0); // Esperamos un momento para que el pegado se complete
    });

    
    // Atajo para buscar (Ctrl-F / Command-F)
    editor.commands.addCommand({
      name: ""find"",
      bindKey: { win: ""Ctrl-F"", mac: ""Command-F"" },
      exec: function(editor) {
        ace.config.loadModule(""ace/ext/searchbox"", function(module) { module.Search(editor); });
      }
    });
  </script>
</body>
</html>
";
            // The string has no interpolation, so every call returns the same document.
            return htmlAceMonaco;
        }


        /// <summary>
        /// Builds the class-list page. It has one row per entry of classes, in list order, and the
        /// row for seleccionarItem is highlighted when the page loads. Each row's id is "item-"
        /// plus the class name, and that id is what the page scripts look up when they color or
        /// select a row. The label id is "label-" plus the name. editLabel keeps the original name
        /// as the label id after a rename, so a later rename still posts the first name as id.
        /// </summary>
        private async Task<string> GetClasesHtml(List<ClassInfo> classes, string idSeleccion)
        {
            // Collects the HTML of every row in list order. With an empty classes list it stays
            // empty, onload finds no row to highlight, and no selection message is posted.
            string cont = "";

            //Por defecto si no se selecciona ninguna una clase aparece XumainJs.
            string seleccionarItem = "XUMain.js";

            // Only an id longer than one character replaces the default. For example, "" or "A"
            // keeps "XUMain.js", while "Persona.js" is used as given.
            if (idSeleccion.Length > 1) {

                seleccionarItem = idSeleccion;
            }

            // These three fragments are rebuilt for each class and spliced into that class's row
            // below.
            string evento = "";
            string eliminar = "";
            string labelName = "";

            foreach (var classinf in classes)
            {
                // Reset for each class, so a class with no attributes gets no visibility icon at
                // all.
                evento = "";

                // Every class except XUMain.js can be renamed, hidden or shown, and deleted.
                // XUMain.js only gets the move arrows.
                if (classinf.Name != "XUMain.js")
                {
                    // Double-clicking this label calls editLabel, which swaps it for a text input
                    // limited to 20 characters. A new name posts a labelEdit message only when it
                    // has at least 4 characters.
                    labelName = $"<label ondblclick=\"editLabel('{classinf.Name}')\" id=\"label-{classinf.Name}\"  class=\"form-label d-lg-flex d-xl-flex d-xxl-flex justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center\" style=\"width: 60%;margin-right: 0px;margin-left: 0px;margin-bottom: 0px;padding-right: 8px;padding-left: 8px;font-size: 13px;color: var(--bs-body-bg);  background: rgba(5,81,96,0);\">{classinf.Name}</label>";

                    // The delete icon calls handleClickDelete with the class name, which posts a
                    // handleClickDelete message.
                    eliminar = $@"<svg class=""icon icon-tabler icon-tabler-x"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg); cursor: pointer; id=""item-{classinf.Name}""; onclick=""handleClickDelete('{classinf.Name}')"";>
                        <path stroke=""none"" d=""M0 0h24v24H0z"" fill=""none""></path>
                        <path d=""M18 6l-12 12""></path>
                        <path d=""M6 6l12 12""></path>
                    </svg>";
                    // Recorrer los atributos de la clase
                    foreach (var attr in classinf.Attributes)
                    {
                        // Writes every attribute key and value of the class to the console while
                        // the row is built.
                        Console.WriteLine("  Atributo: " + attr.Key + ", Valor: " + attr.Value);
                        // evento is reassigned for every attribute, so the last attribute decides
                        // the icon. For example, with values ["Hide", "Show"] the row gets the
                        // eye-off icon that posts handleClickShowOff.
                        if (attr.Value == "Show")
                        {
                            evento = $@"<svg class=""icon icon-tabler icon-tabler-eye-off"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg); cursor: pointer;  id=""item-{classinf.Name}""; onclick=""handleClickShowOff('{classinf.Name}')"";>
                        <path stroke=""none"" d=""M0 0h24v24H0z"" fill=""none""></path>
                        <path d=""M10 12a2 2 0 1 0 4 0a2 2 0 0 0 -4 0""></path>
                        <path d=""M21 12c-2.4 4 -5.4 6 -9 6c-3.6 0 -6.6 -2 -9 -6c2.4 -4 5.4 -6 9 -6c3.6 0 6.6 2 9 6""></path>
                    </svg>";
                        }
                        else
                        {
                            // Any value other than "Show" gives the eye icon, which posts
                            // handleClickShowOn.
                            evento = $@"<svg class=""icon icon-tabler icon-tabler-eye"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg); cursor: pointer;  id=""item-{classinf.Name}""; onclick=""handleClickShowOn('{classinf.Name}')"";>
                        <path stroke=""none"" d=""M0 0h24v24H0z"" fill=""none""></path>
                        <path d=""M10.585 10.587a2 2 0 0 0 2.829 2.828""></path>
                        <path d=""M16.681 16.673a8.717 8.717 0 0 1 -4.681 1.327c-3.6 0 -6.6 -2 -9 -6c1.272 -2.12 2.712 -3.678 4.32 -4.674m2.86 -1.146a9.055 9.055 0 0 1 1.82 -.18c3.6 0 6.6 2 9 6c-.666 1.11 -1.379 2.067 -2.138 2.87""></path>
                        <path d=""M3 3l18 18""></path>
                    </svg>";
                        }
                    }
                }
                else
                {
                    // The XUMain.js label has no ondblclick, so it cannot be renamed from the
                    // page.
                    labelName = $@"<label id=""label-{classinf.Name}""  class=""form-label d-lg-flex d-xl-flex d-xxl-flex justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"" style=""width: 60%;margin-right: 0px;margin-left: 0px;margin-bottom: 0px;padding-right: 8px;padding-left: 8px;font-size: 13px;color: var(--bs-body-bg);  background: rgba(5,81,96,0);"">{classinf.Name}</label>";
                    // The empty SVG keeps the 10% width where the visibility icon would be, so the
                    // arrows line up with the other rows.
                    evento = $@"<svg class=""icon icon-tabler  xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg);"">
                        
                    </svg>";
                    // The same empty 10% placeholder takes the place of the delete icon.
                    eliminar = $@"<svg class=""icon icon-tabler  xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg);"">
                        
                    </svg>";
                }


                //Se añade a la cadena el elemento generado con los nuevos valores
                cont += $@"<div id=""item-{classinf.Name}"" onclick=""handleClick('{classinf.Name}')"" class=""d-flex d-lg-flex justify-content-center align-items-center justify-content-lg-start align-items-lg-center"" style=""width: 100%;height: 25px;background: #4d575f;margin-top: 1px; "">
                         
                    {labelName}        <!--<label ondblclick=""editLabel('{classinf.Name}')"" id=""label-{classinf.Name}""  class=""form-label d-lg-flex d-xl-flex d-xxl-flex justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"" style=""width: 60%;margin-right: 0px;margin-left: 0px;margin-bottom: 0px;padding-right: 8px;padding-left: 8px;font-size: 13px;color: var(--bs-body-bg);  background: rgba(5,81,96,0);"">{classinf.Name}</label> -->
                    
                    {evento} 

                    <svg class=""bi bi-arrow-down"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""width: 10%;color: var(--bs-body-bg); cursor: pointer;  id=""item-{classinf.Name}""; onclick=""handleClickDown('{classinf.Name}')"";>
                        <path fill-rule=""evenodd"" d=""M8 1a.5.5 0 0 1 .5.5v11.793l3.146-3.147a.5.5 0 0 1 .708.708l-4 4a.5.5 0 0 1-.708 0l-4-4a.5.5 0 0 1 .708-.708L7.5 13.293V1.5A.5.5 0 0 1 8 1""></path>
                    </svg>

                    <svg class=""bi bi-arrow-up"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""width: 10%;color: var(--bs-body-bg); cursor: pointer;  id=""item-{classinf.Name}""; onclick=""handleClickUp('{classinf.Name}')"";>
                        <path fill-rule=""evenodd"" d=""M8 15a.5.5 0 0 0 .5-.5V2.707l3.146 3.147a.5.5 0 0 0 .708-.708l-4-4a.5.5 0 0 0-.708 0l-4 4a.5.5 0 1 0 .708.708L7.5 2.707V14.5a.5.5 0 0 0 .5.5""></path>
                    </svg>

                    {eliminar}
                    <!--<svg class=""icon icon-tabler icon-tabler-x"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" cursor: pointer;  stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg); id=""item-{classinf.Name}""; onclick=""handleClickDelete('{classinf.Name}')"";>
                        <path stroke=""none"" d=""M0 0h24v24H0z"" fill=""none""></path>
                        <path d=""M18 6l-12 12""></path>
                        <path d=""M6 6l12 12""></path>
                    </svg>-->

                </div>";
            }
            

            // Interpolated verbatim string: every literal CSS or JS brace is doubled, and only
            // {cont} and {seleccionarItem} are substituted. All messages this page posts are
            // JSON.stringify results, so they arrive as strings. Their types are selection, click,
            // labelEdit, handleClickShowOff, handleClickShowOn, HandleMoveDown, HandleMoveUp and
            // handleClickDelete.
            string htmlContentCollapseClase = $@"<style>
                    body, html {{
                        margin: 0;
                    }}
</style>

<html data-bs-theme=""light"" lang=""en"" style=""height: 100vh;background: #1f1f1f;"">

<head>
    <meta charset=""utf-8"" />
    <meta name=""viewport"" content=""width=device-width, initial-scale=1.0, shrink-to-fit=no"" />
    <link rel=""stylesheet"" href=""https://code.ionicframework.com/ionicons/2.0.1/css/ionicons.min.css"">
<!-- Bootstrap CSS -->
        <link href='https://cdn.jsdelivr.net/npm/bootstrap@5.3.0-alpha1/dist/css/bootstrap.min.css' rel='stylesheet' integrity='sha384-...' crossorigin='anonymous'>
        

<style>
        body, html {{
            margin: 0;
        }}
.focus-ring:focus {{
  outline: 0;
  box-shadow: var(--bs-focus-ring-x,0) var(--bs-focus-ring-y,0) var(--bs-focus-ring-blur,0) var(--bs-focus-ring-width) var(--bs-focus-ring-color);
}}


.shadow-none {{
  box-shadow: none!important;
}}



</style>
</head>

<body style=""width: 332px;height: 100%;min-height: 0px;background: #1f1f1f;"">
    <div class=""col-md-4 col-xl-9"" style=""padding-right: 0px;padding-left: 0px;padding-top: 0px;border-top-right-radius: 4px;border-top-left-radius: 4px;width: 100%;height: 100%;"">
        <div style=""background: #1f1f1f;width: 100%;height: 100%;border-top-left-radius: 4px;border-top-right-radius: 4px;padding: 0px;padding-top: 0px;"">
            <div style=""width: 100%;height: 100%;background: var(--bs-body-color);"">
                <div style=""width: 100%;height: 100%;"">
                    <div style=""width: 100%;height: 100%;"">
                        <section style=""color: rgb(113,113,113);padding: 7px;width: 100%;height: 100%;background: #1f1f1f;min-height: auto;max-height: none;border-radius: 5px;margin-top: 0px;padding-right: 0px;padding-left: 0px;padding-top: 0px;"">
                            <div class=""container scstyle-1 sc-overflow"" style=""width: 100%;height: 100%;padding: 0px;max-width: none;max-height: none;"">
                                <article style=""width: 100%;height: 100%;padding: 0px;"">
                                    <div class=""row"" style=""margin: 0px;width: 100%;height: 100%;"">
                                        <div class=""col"" style=""width: 100%;height: 100%;padding: 0px;background: #1f1f1f;padding-right: 0px;"">
                                            

                                            {cont}
                                            <!--<div class=""d-flex d-lg-flex justify-content-center align-items-center justify-content-lg-start align-items-lg-center"" style=""width: 100%;height: 25px;background: #4d575f;margin-top: 1px;""><label class=""form-label d-lg-flex d-xl-flex d-xxl-flex justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"" style=""width: 60%;margin-right: 0px;margin-left: 0px;margin-bottom: 0px;padding-right: 8px;padding-left: 8px;font-size: 13px;color: var(--bs-body-bg);background: rgba(5,81,96,0);"">Persona.js</label><svg class=""icon icon-tabler icon-tabler-eye"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg);"">
                                                    <path stroke=""none"" d=""M0 0h24v24H0z"" fill=""none""></path>
                                                    <path d=""M10.585 10.587a2 2 0 0 0 2.829 2.828""></path>
                                                    <path d=""M16.681 16.673a8.717 8.717 0 0 1 -4.681 1.327c-3.6 0 -6.6 -2 -9 -6c1.272 -2.12 2.712 -3.678 4.32 -4.674m2.86 -1.146a9.055 9.055 0 0 1 1.82 -.18c3.6 0 6.6 2 9 6c-.666 1.11 -1.379 2.067 -2.138 2.87""></path>
                                                    <path d=""M3 3l18 18""></path>
                                                </svg><svg class=""bi bi-arrow-down"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""width: 10%;color: var(--bs-body-bg);"">
                                                    <path fill-rule=""evenodd"" d=""M8 1a.5.5 0 0 1 .5.5v11.793l3.146-3.147a.5.5 0 0 1 .708.708l-4 4a.5.5 0 0 1-.708 0l-4-4a.5.5 0 0 1 .708-.708L7.5 13.293V1.5A.5.5 0 0 1 8 1""></path>
                                                </svg><svg class=""bi bi-arrow-up"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" fill=""currentColor"" viewBox=""0 0 16 16"" style=""width: 10%;color: var(--bs-body-bg);"">
                                                    <path fill-rule=""evenodd"" d=""M8 15a.5.5 0 0 0 .5-.5V2.707l3.146 3.147a.5.5 0 0 0 .708-.708l-4-4a.5.5 0 0 0-.708 0l-4 4a.5.5 0 1 0 .708.708L7.5 2.707V14.5a.5.5 0 0 0 .5.5""></path>
                                                </svg><svg class=""icon icon-tabler icon-tabler-x"" xmlns=""http://www.w3.org/2000/svg"" width=""1em"" height=""1em"" viewBox=""0 0 24 24"" stroke-width=""2"" stroke=""currentColor"" fill=""none"" stroke-linecap=""round"" stroke-linejoin=""round"" style=""width: 10%;color: var(--bs-body-bg);"">
                                                    <path stroke=""none"" d=""M0 0h24v24H0z"" fill=""none""></path>
                                                    <path d=""M18 6l-12 12""></path>
                                                    <path d=""M6 6l12 12""></path>
                                                </svg></div>-->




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

<script>

    console.log('Codigo js del 22');


    // Selección inicial al cargar la página
    window.onload = function () {{
        // Restablecer el color original para todos los elementos
        const elements = document.querySelectorAll('[id^=""item-""]');
        elements.forEach(element => {{
            element.style.backgroundColor = ""#4d575f""; // Color original
        }});

        // Seleccionar el elemento con ID específico
        const initialElement = document.getElementById(""item-{seleccionarItem}"");

        if (initialElement) {{
            initialElement.style.backgroundColor = ""#3d67d0""; // Nuevo color

            // Enviar mensaje a C# con el identificador de selección inicial
            const message = JSON.stringify({{ type: ""selection"", className: ""{seleccionarItem}"" }});
            window.chrome.webview.postMessage(message);
        }}
    }};

    // Función para manejar clics en un elemento
    function handleClick(className) {{
        // Restablecer el color original para todos los elementos
        const elements = document.querySelectorAll('[id^=""item-""]');
        elements.forEach(element => {{
            element.style.backgroundColor = ""#4d575f""; // Color original
        }});

        // Cambiar el color del elemento clickeado
        const clickedElement = document.getElementById(`item-${{className}}`);
        if (clickedElement) {{
            clickedElement.style.backgroundColor = ""#3d67d0""; // Nuevo color
        }}

        // Enviar mensaje a C# con el identificador de clic
        const message = JSON.stringify({{ type: ""click"", className: className }});
        window.chrome.webview.postMessage(message);
    }}

    // Función para convertir un label en un input
    function editLabel(cls) {{
        const label = document.getElementById(`label-${{cls}}`);
        const oldValue = label.textContent;

        // Crear un input dinámico
        const input = document.createElement(""input"");
        input.type = ""text"";
        input.value = oldValue;
        input.maxLength = 20;
        input.minLength = 4;
        input.className = ""shadow-none focus-ring"";
        input.style = ""width: calc(60% - 4px);height: 19.5px;margin-left: 4px;border-width: 0px;border-radius: 4px;"";

        // Reemplazar el label por el input
        label.parentNode.replaceChild(input, label);

        // Al presionar Enter, capturar el valor nuevo y enviar ambos valores a C#
        input.addEventListener(""keydown"", function (event) {{
            if (event.key === ""Enter"") {{
                const newValue = input.value;

                // Crear un nuevo label con el valor actualizado
                const newLabel = document.createElement(""label"");
                newLabel.id = `label-${{cls}}`;
                newLabel.className = ""form-label d-lg-flex d-xl-flex d-xxl-flex justify-content-lg-start align-items-lg-center justify-content-xl-start align-items-xl-center justify-content-xxl-start align-items-xxl-center"";
                newLabel.style = ""width: 60%;margin-right: 0px;margin-left: 0px;margin-bottom: 0px;padding-right: 8px;padding-left: 8px;font-size: 13px;color: var(--bs-body-bg);background: rgba(5,81,96,0);"";
                newLabel.textContent = newValue;

                // Agregar el evento de doble clic al nuevo label
                newLabel.ondblclick = function () {{
                    editLabel(cls);
                }};

                //Debe tener 4 caracteres como minimo
                if(newValue.length > 3){{ 
                    // Reemplazar el input por el nuevo label
                    input.parentNode.replaceChild(newLabel, input);

                    // Enviar mensaje a C# con los valores antiguo y nuevo
                    const message = JSON.stringify({{ type: ""labelEdit"", id: cls, oldValue: oldValue, newValue: newValue }});
                    window.chrome.webview.postMessage(message);
                }}
            }}
        }});

        // Enfocar el input
        input.focus();
    }}



     //Quitar visibilidad a una clase
     function handleClickShowOff(className){{
        //console.log(""handleClickShowOff "" + className);
        
        // Enviar mensaje a C# con el identificador de clic
        const message = JSON.stringify({{ type: ""handleClickShowOff"", className: className }});
        window.chrome.webview.postMessage(message);
     }}

    //Coloca visibilidad a una clase
    function handleClickShowOn(className){{
        //console.log(""handleClickShowOn "" + className);
        
        // Enviar mensaje a C# con el identificador de clic
        const message = JSON.stringify({{ type: ""handleClickShowOn"", className: className }});
        window.chrome.webview.postMessage(message);
    }}

    //Bajar de posicion una clase
    function handleClickDown(className){{
        console.log(""HandleMoveDown "" + className);

        // Enviar mensaje a C# con el identificador de clic
        const message = JSON.stringify({{ type: ""HandleMoveDown"", className: className }});
        window.chrome.webview.postMessage(message);
    }}


    //Subir de posicion una clase
    function handleClickUp(className){{
        console.log(""HandleMoveUp "" + className);

        // Enviar mensaje a C# con el identificador de clic
        const message = JSON.stringify({{ type: ""HandleMoveUp"", className: className }});
        window.chrome.webview.postMessage(message);
    }}

    //Borrar una clase
    function handleClickDelete(className){{
        console.log(""handleClickDelete "" + className);

        // Enviar mensaje a C# con el identificador de clic
        const message = JSON.stringify({{ type: ""handleClickDelete"", className: className }});
        window.chrome.webview.postMessage(message);
    }}



</script>





<script>
    // Función para seleccionar un elemento por su ID desde C#
    function selectItemById(itemId) {{
        console.log(itemId);
        // Restablecer el color original para todos los elementos
        const elements = document.querySelectorAll('[id^=""item-""]');
        elements.forEach(element => {{
            element.style.backgroundColor = ""#4d575f""; // Color original
        }});

        // Cambiar el color del elemento seleccionado
        const selectedElement = document.getElementById(itemId);
        if (selectedElement) {{
            selectedElement.style.backgroundColor = ""#3d67d0""; // Nuevo color

            // Enviar mensaje a C# con el identificador de selección inicial
            const message = JSON.stringify({{ type: ""selection"", className: itemId }});
            window.chrome.webview.postMessage(message);
        }} else {{
            console.warn(`Elemento con ID '${{itemId}}' no encontrado.`);
        }}
    }}
</script>




</html>";

            // The method contains no await, so the returned task is already complete. The page is
            // the same for the same classes and selection.
            return htmlContentCollapseClase;
        }

        /// <summary>
        /// Prepares a call to the class-list page's selectItemById, which highlights the row and
        /// posts a selection message.
        /// </summary>
        public async Task MarkItemAsSelectedAsync(string itemId)
        {
            // selectItemById looks up the element by its full id, so the "item-" prefix is added
            // here to match the row ids built in GetClasesHtml. For example, "Persona.js" becomes
            // selectItemById('item-Persona.js'). The selection message then carries
            // "item-Persona.js" as className, not the bare name that onload sends.
            string script = $"selectItemById('item-{itemId}');";

                
        }


        /// <summary>
        /// Handles messages posted from a WebView2 page and reads each one as a string. Both pages
        /// in this file post strings: raw editor text, or JSON.stringify output.
        /// </summary>
        private void WebView2EditorJS_WebMessageReceived2(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            string message = e.TryGetWebMessageAsString();
            // Empty messages are skipped. An empty editor posts an empty string, so clearing the
            // editor ends here.
            if (!string.IsNullOrEmpty(message))
            {
                try
                {
                    // JsonSerializer throws JsonException for text that is not valid JSON, such as
                    // most raw JavaScript source. The catch below absorbs that exception.
                    var msg = JsonSerializer.Deserialize<LabelMessage>(message);
                }
                catch (Exception )
                {
                    
                }
            }
        }

    }
}
