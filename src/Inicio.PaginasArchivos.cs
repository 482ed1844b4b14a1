/*
 * Builds the HTML pages for two file-browser panes shown in a WebView2 control: one for the local
 * project's Assets folder and one for a Firestore-backed folder tree. It also provides a
 * relative-path helper and a restart routine. Each builder awaits a listing from _login, turns
 * every entry into a tile whose icon depends on whether it is a folder and on its extension, and
 * embeds the tiles in a page with inlined Bootstrap and scripts. Those scripts report user actions
 * to the host with window.chrome.webview.postMessage, as a JSON string shaped {evento, valor}. The
 * local pane sends borraItem, quitaSeleccion, open-folderL, renameL and go-backL, while the
 * Firestore pane sends open-folder, go-back and rename, so the host can tell the panes apart.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanraTo
{

    public partial class Inicio : Form
    {
        /// <summary>
        /// Returns the part of rutaCompleta after the first case-insensitive occurrence of
        /// subdirectorioClave, with leading backslashes removed. For example,
        /// D:\Work\MiJuego\Assets\Scripts\UI with key MiJuego\Assets matches at index 8, the
        /// substring after it is \Scripts\UI, and the result is Scripts\UI. Only backslashes are
        /// trimmed, so a path with forward slashes keeps its leading separator. If the key occurs
        /// twice, everything after the first occurrence is kept, including the second one.
        /// </summary>
        public string ObtenerRutaRelativa(string rutaCompleta, string subdirectorioClave)
        {
            // Buscar el subdirectorio clave en la ruta completa
            int indice = rutaCompleta.IndexOf(subdirectorioClave, StringComparison.OrdinalIgnoreCase);
            // A path without the key yields an empty string rather than null; in the local pane
            // this leaves the breadcrumb reading just "Assets > ".
            if (indice == -1)
            {
                // Si no se encuentra el subdirectorio clave, retornar vacío
                return string.Empty;
            }

            // Extraer la parte relativa después del subdirectorio clave
            string rutaRelativa = rutaCompleta.Substring(indice + subdirectorioClave.Length);

            // Retornar la ruta relativa limpiando caracteres iniciales
            return rutaRelativa.TrimStart('\\');
        }

        /// <summary>
        /// Stops the server first, starts a fresh copy of the running executable through the shell,
        /// and only then asks the current instance to exit, so the new process is already launching
        /// while this one closes. Application.Exit only signals the message loops to end and then
        /// returns, so the caller keeps running after this call. In
        /// GetHerramientasSistemaDeArchivos, execution therefore continues and the restart-notice
        /// page is still built and returned.
        /// </summary>
        public void ReiniciarPrograma()
        {
            // Detener el servidor si está activo
            StopServer();

            // Obtener la ruta del ejecutable actual
            string rutaEjecutable = Application.ExecutablePath;

            // Iniciar una nueva instancia de la aplicación
            Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = rutaEjecutable,
                UseShellExecute = true
            });

            // Cerrar la aplicación actual
            Application.Exit();
        }


        /// <summary>
        /// Builds the local Assets browser page for the folder ruta. Double-clicking a tile's label
        /// swaps it for an input limited to letters, digits, _, -, (, ), dot and space, and stops
        /// the event so the tile's own double-click does not open the folder. Enter or blur runs
        /// finalizeEdit once; the executing flag is needed because replacing the focused input also
        /// fires blur. An empty input falls back to the old name, renameL is sent even when the
        /// name is unchanged, and the new label ends up cut to 10 characters, so
        /// "PersonajePrincipal" shows "PersonajeP...". There is no try/catch, so a failing listing
        /// call surfaces to the awaiting caller.
        /// </summary>
        private async Task<string> GetHerramientasSistemaDeArchivosEnLocal(string ruta)
        {

            // The listing is complete before any markup is built; each entry is read for IsFolder,
            // FileExtension and Name.
            var objetosEnRuta = await _login.ListarObjetosEnRutaAssetsEnLocal(ruta);


            // Collects the markup of every tile; it stays empty for an empty folder, leaving only
            // the breadcrumb row on the page.
            string htmlObjetosEnRutaBaseDatos = "";

            // Turns the absolute folder into breadcrumb text. With nombreProyecto MiJuego and ruta
            // D:\Work\MiJuego\Assets\Scripts\UI, the relative part Scripts\UI becomes "Scripts >
            // UI" and the label shows "Assets > Scripts > UI". HtmlEncode writes each > as &gt;,
            // which the browser shows and returns from textContent as >. The rename script sends
            // that text content as ruta in renameL, so the host receives the path in this form,
            // prefix included.
            string rutaEditada = ObtenerRutaRelativa(ruta, nombreProyecto + @"\Assets").Replace("\\", " > ");

            // Each entry becomes one tile about a third of the row wide, appended in the order the
            // listing returns.
            foreach (var objeto in objetosEnRuta)
            {
                // Chooses the icon data. Folders always get carpetaBase64 whatever their
                // extension. Other entries are matched exactly, dot included and case-sensitive,
                // against .js, .xjs, .fbx, .html and .json, so ".JS" or "js" falls through to
                // defaultBase64. The Firestore builder compares the same extensions without a dot
                // and has no .xjs case.
                var src = objeto.IsFolder ? carpetaBase64 : objeto.FileExtension == ".js" ? jsBase64 : objeto.FileExtension == ".xjs" ? xjsBase64 : objeto.FileExtension == ".fbx" ? fbxBase64 : objeto.FileExtension == ".html" ? html5Base64 : objeto.FileExtension == ".json" ? jsonBase64 : defaultBase64;
                // The encoded name goes into the element text and into double-quoted attributes,
                // so quotes, ampersands and angle brackets in a file name stay inside their
                // attribute; the browser decodes it, so scripts reading the attributes get the
                // plain name.
                string nombreHtml = WebUtility.HtmlEncode(objeto.Name);

                // data-value is what a long press sends with borraItem, data-nombre is what a
                // double-click on a folder sends with open-folderL, and title gives the tooltip.
                // data-iscategoria receives the C# bool as "True" or "False", which is why the
                // script lowercases it before comparing. A mousedown inside contenedorObjetos
                // starts a 1000 ms timer that mouseup cancels. When the timer fires, the previous
                // selection's saved background and border are restored, this tile turns green and
                // borraItem is sent. A click outside every tile clears the selection and sends
                // quitaSeleccion with an empty value.
                htmlObjetosEnRutaBaseDatos +=
                $@"
                                    <div id=""elementoDiv1"" data-value=""{nombreHtml}""  class=""editable-item col-md-4 d-flex d-md-flex justify-content-center align-items-center justify-content-md-center align-items-md-center hover-div"" 
                                    style=""padding: 0px;height: auto;width: 33%;max-width: 33.33%;min-width: 33.33%;border-radius: 4px; cursor: pointer;""
                                    title=""{nombreHtml}""
                                    data-iscategoria=""{objeto.IsFolder}""
                                    data-nombre=""{nombreHtml}"">
                                        <div style=""width: 80px;height: 60px;margin-top: 0px;margin-bottom: 12px;"">
                                            <div class=""d-flex d-md-flex justify-content-center align-items-center justify-content-md-center align-items-md-center"" style=""width: 100%;height: 47px;"">
                                                <img style=""width: auto;height: 40px;"" src=""{src}"" />
                                            </div>
                                            <label class=""editable-label form-label d-md-flex justify-content-md-center align-items-md-center"" style=""color: #c9cbcd;font-size: 12px;width: 100%;margin: 0px;height: 12px; text-align: center;"">{nombreHtml}</label>
                                        </div>
                                    </div>
                                ";
            }


            // In this verbatim interpolated string, doubled braces come out as single braces and
            // doubled quotes as one quote. CSS rules, script blocks and template literals such as
            // `${{x}}` (emitted as `${x}`) must keep that doubling, since a single brace starts a
            // C# interpolation. The go-back image sits inside an HTML comment, so getElementById
            // returns null and the optional chaining skips the handler. A double-click on a folder
            // tile sends open-folderL at most once per second through the isProcessing flag.
            // enviarEvento does nothing outside WebView2.
            return $@"<!DOCTYPE html>
                    <html>

                    <head>
                        <meta charset=""utf-8"">
                        <meta name=""viewport"" content=""width=device-width, initial-scale=1.0, shrink-to-fit=no"">
                        <title>utileria</title>
                        <style>
                            body {{
                                margin: 0;
                                padding: 0;
                            }}

                            .hover-div {{
                                transition: background-color 0.3s; 
                            }}

                            .hover-div:hover {{
                                background-color: rgba(61, 119, 194, 0.3);  
                            }}
                        </style>

                        <style>
                            {LanraTo.HTML.Bootstrap.GetBootstrapCSS2()}
                        </style>
                    </head>

                    <body style=""width: 100%;height: 100%;min-height: 0px;background: #1f1f1f;"">
                        

                        <div class=""col-md-4 col-xl-9"" style=""padding-right: 3px;padding-left: 0px;padding-top: 0px;border-top-right-radius: 4px;border-top-left-radius: 4px;width: 100%;height: 100vh;"">
                            <div style=""background: #1f1f1f;width: 100%;height: 100vh;border-top-left-radius: 4px;border-top-right-radius: 4px;padding-top: 0px;padding-left: 2px;"">
                                <div class=""d-md-flex align-content-start flex-wrap justify-content-md-start align-items-md-start"" style=""width: 100%;height: 100vh;background: #1f1f1f;padding-left: 4px;padding-top: 8px;"">
                                    <div id=""contenedorObjetos"" class=""row"" style=""width: 100%;margin: 0px;"">


                                        <div class=""col-md-12 d-flex d-md-flex justify-content-start align-items-center justify-content-md-start align-items-md-center"" style=""padding: 0px;height: auto;margin-bottom: 12px;"">
                                        <!--<img id=""go-back"" style=""width: auto;height: 20px;margin-right: 12px;margin-left: 12px; cursor: pointer;"" src=""{irAtrasBase64}"" />-->
                                            <label id=""rutaActualLocal"" class=""form-label"" style=""margin: 0px;color: #c9cbcd;font-size: 10px;"">Assets > {WebUtility.HtmlEncode(rutaEditada)}</label>
                                        </div>
                                        

                                        
                                        {htmlObjetosEnRutaBaseDatos}

                                        

                                        
                                    </div>
                                </div>
                            </div>
                        </div>


                        <script>
                            {LanraTo.HTML.Bootstrap.GetBootstrapJS2()}
                        </script>


<!--Click largo para actibar el borrado de carpeta o archivo-->
<script>
    const contenedorObjetos = document.getElementById('contenedorObjetos');
    let timer; // Temporizador para detectar click largo
    const tiempoClickLargo = 1000; // Tiempo en milisegundos para un click largo
    let ultimoSeleccionado = null; // Último div seleccionado
    let estiloOriginal = {{}}; // Almacena los estilos originales del último seleccionado

    // Manejar el mousedown para iniciar el temporizador
    contenedorObjetos.addEventListener('mousedown', (event) => {{
        const elemento = event.target.closest('.editable-item'); // Buscar el div correspondiente
        if (!elemento) return; // Ignorar clics fuera de los elementos relevantes

        timer = setTimeout(() => {{
            // Si hay un elemento seleccionado diferente, restablecer sus estilos originales
            if (ultimoSeleccionado && ultimoSeleccionado !== elemento) {{
                ultimoSeleccionado.style.backgroundColor = estiloOriginal.backgroundColor;
                ultimoSeleccionado.style.borderColor = estiloOriginal.borderColor;
            }}

            // Guardar el estado original del nuevo seleccionado
            estiloOriginal = {{
                backgroundColor: elemento.style.backgroundColor,
                borderColor: elemento.style.borderColor
            }};

            ultimoSeleccionado = elemento; // Actualizar el último seleccionado
            elemento.style.backgroundColor = 'rgba(0, 255, 0, 0.5)'; // Cambiar color
            elemento.style.borderColor = '#00ff00'; // Cambiar borde

            
            console.log('Click largo detectado en:', elemento.getAttribute('data-value'));
            enviarEvento(""borraItem"", elemento.getAttribute('data-value'));

        }}, tiempoClickLargo);
    }});

    // Manejar el mouseup para cancelar el temporizador si no se cumple el tiempo
    contenedorObjetos.addEventListener('mouseup', () => {{
        clearTimeout(timer); // Cancelar el temporizador
    }});

    // Detectar clic en cualquier lugar del documento
    document.addEventListener('click', (event) => {{
        // Si no hay un elemento seleccionado, no hacer nada
        if (!ultimoSeleccionado) return;

        // Verificar si el clic fue fuera de cualquier item (editable-item)
        const elemento = event.target.closest('.editable-item');
        if (!elemento) {{
            // Restablecer los estilos originales del último seleccionado
            ultimoSeleccionado.style.backgroundColor = estiloOriginal.backgroundColor;
            ultimoSeleccionado.style.borderColor = estiloOriginal.borderColor;
            console.log('Click fuera del elemento. Estilos restaurados.');
            ultimoSeleccionado = null; // Limpiar la referencia al último seleccionado
            
            console.log(""quitaSeleccion"");
            enviarEvento(""quitaSeleccion"", """");
        }}

    }});

</script>



<script>
    // Trunca el texto del label y agrega los puntos suspensivos si es necesario
    function truncateLabelText(label) {{
        const fullValue = label.getAttribute('data-full-value') || label.textContent.trim();
        label.setAttribute('data-full-value', fullValue); // Asegurar que siempre tenga el valor completo
        label.textContent = fullValue.length > 10 ? `${{fullValue.substring(0, 10)}}...` : fullValue;
    }}


    // Asigna el evento de doble clic para editar
    function assignLabelEvent(label) {{
        if (!label) return;

        label.addEventListener('click', (event) => {{
            console.log('Un click');
        }});


        label.addEventListener('dblclick', (event) => {{
            event.stopPropagation(); // Detiene la propagación para que no llegue al contenedor
            const parent = label.parentNode;
            const oldValue = label.getAttribute('data-full-value');

            // Crear el input
            const input = document.createElement('input');
            input.className = 'shadow-none focus-ring d-md-flex justify-content-md-start align-items-md-center';
            input.type = 'text';
            input.style = 'width: 100%;height: 14px;padding: 0px;background: var(--bs-body-color);color: var(--bs-body-bg);border-style: none;font-size: 12px;border-radius: 4px;text-align: left;';
            input.placeholder = 'New name';
            input.value = oldValue;

            // Reemplazar el label con el input
            parent.replaceChild(input, label);
            input.focus();
            input.select();

            // Restringir caracteres permitidos
            input.addEventListener('input', () => {{
                input.value = input.value.replace(/[^a-zA-Z0-9_()\-. ]/g, ''); // Permite letras, números, _, -, (), y espacios
            }});

            // Bandera para evitar múltiples ejecuciones de finalizeEdit
            let executing = false;

            const finalizeEdit = () => {{
                if (executing) return;
                executing = true;

                const newValue = input.value.trim() || oldValue;
                var ruta = document.getElementById('rutaActualLocal').textContent;
                //var rutaL = ruta.textContent;
                executeOnEnter(ruta, oldValue, newValue);

                

                const newLabel = document.createElement('label');
                newLabel.className = 'editable-label form-label d-md-flex justify-content-md-start align-items-md-center';
                newLabel.style = 'color: #c9cbcd;font-size: 12px;width: 100%;margin: 0px;height: 12px;text-align: center;';
                newLabel.setAttribute('data-full-value', newValue);
                newLabel.textContent = newValue.length > 14 ? `${{newValue.substring(0, 14)}}...` : newValue;

                // Reemplazar el input con el nuevo label
                parent.replaceChild(newLabel, input);



                //Cambiar la referencia / nombre de la carpeta para poder ingresar a ella luego de cambiar su nombre
                const itemRename = document.querySelector(`[data-nombre=""${{oldValue}}""]`);
                itemRename.setAttribute('data-nombre', newValue);
                //newLabel.innerText = newValue; //Setea el valor del label para efecto de incronizacion **

                // Truncar texto en el nuevo label
                truncateLabelText(newLabel);

                // Reasignar el evento al nuevo label
                assignLabelEvent(newLabel);
            }};

            // Manejar el evento ""Enter""
            input.addEventListener('keydown', (event) => {{
                if (event.key === 'Enter') {{
                    finalizeEdit();
                }}
            }});

            // Manejar el evento de clic fuera del input
            input.addEventListener('blur', () => {{
                finalizeEdit();
            }});
        }});
    }}

    // Inicializa los labels y asigna los eventos
    document.querySelectorAll('.editable-label').forEach((label) => {{
        truncateLabelText(label);
        assignLabelEvent(label);
    }});

    // Enviar eventos con identificador y valor
    function enviarEvento(evento, valor) {{
        if (window.chrome && window.chrome.webview) {{
            window.chrome.webview.postMessage(JSON.stringify({{ evento, valor }}));
        }} else {{
            //console.error(""WebView2 no está disponible."");
        }}
    }}

    // Evento para doble clic en carpetas
    document.querySelectorAll('.editable-item').forEach((item) => {{
        let isProcessing = false; // Bandera para evitar dobles ejecuciones

        item.addEventListener('dblclick', () => {{


            if (isProcessing) return; // Si ya está procesando, salir

            isProcessing = true; // Marcar como en proceso

            const isCarpeta = item.getAttribute('data-iscategoria').toLowerCase() === 'true';
            const nombre = item.getAttribute('data-nombre');

            if (isCarpeta) {{
                enviarEvento(""open-folderL"", nombre);
            }}
            
            console.log('Joder');

            setTimeout(() => {{ isProcessing = false; }}, 1000); // Reinicia la bandera después de un breve tiempo
        }});
    }});

    /*document.querySelectorAll('.editable-item').forEach((item) => {{

        item.addEventListener('dblclick', () => {{
            const isCarpeta = item.getAttribute('data-iscategoria').toLowerCase() === 'true';
            const nombre = item.getAttribute('data-nombre');

            if (isCarpeta) {{
                enviarEvento(""open-folderL"", nombre);
            }}
        }});

    }});*/

    // Evento para el botón de ir atrás
    document.getElementById('go-back')?.addEventListener('click', () => {{
        var Rlabel = document.getElementById('rutaActualLocal');
        const texto = Rlabel.textContent;
        if( texto.length > 0 ){{
            enviarEvento(""go-backL"", """");
         }}


        
        
    }});

    // Función que se ejecuta al finalizar la edición
    function executeOnEnter(ruta,oldValue, newValue) {{
        //console.log(`Ruta: ${{ruta}},Valor viejo: ${{oldValue}}, Valor nuevo: ${{newValue}}`);
        enviarEvento(""renameL"", {{ ruta, oldValue, newValue }}); // Envía al backend los valores antes y después del cambio
    }}
</script>



                    

                    </body>

                    </html>";
        }

        /// <summary>
        /// Builds the Firestore browser page for ruta, with a working back button and the
        /// HTML-encoded ruta as its heading instead of an Assets breadcrumb. Any exception,
        /// including one from the listing call or from starting the new process in
        /// ReiniciarPrograma, is caught, and the caller then receives an empty string.
        /// </summary>
        private async Task<string> GetHerramientasSistemaDeArchivos(string ruta)
        {
            try
            {

                // A null listing is treated as the condition that requires restarting the program.
                var objetosEnRuta = await _login.ListarObjetosEnRutaBaseFirestore(ruta);

                if (objetosEnRuta == null)
                {
                    // ReiniciarPrograma returns after requesting exit, so this method goes on and
                    // still returns a page, whose tile area then holds only the restart notice.
                    ReiniciarPrograma();
                }

                // Starts empty, so a non-null but empty listing produces a page with just the
                // heading row.
                string htmlObjetosEnRutaBaseDatos = string.Empty;


                // This check decides between building tiles and showing the notice, because the
                // restart call above does not end the method.
                if (objetosEnRuta != null)
                {
                    // Tiles are appended in listing order. They carry no data-value or id, and the
                    // page has no long-press script, so this pane never sends a delete or
                    // selection message.
                    foreach (var objeto in objetosEnRuta)
                    {
                        // Same icon choice as the local pane, but extensions are compared without
                        // the leading dot ("js", "fbx", "html", "json"), still case-sensitively,
                        // and folders always get carpetaBase64.
                        var src = objeto.IsFolder ? carpetaBase64 : objeto.FileExtension == "js" ? jsBase64 : objeto.FileExtension == "fbx" ? fbxBase64 : objeto.FileExtension == "html" ? html5Base64 : objeto.FileExtension == "json" ? jsonBase64 : defaultBase64;
                        // Encoded for the same reason as in the local pane: the name goes into
                        // both attribute values and the label text.
                        string nombreHtml = WebUtility.HtmlEncode(objeto.Name);

                        // A double-click on a folder tile sends data-nombre with open-folder. An
                        // inline rename sends rename with only oldValue and newValue, unlike
                        // renameL, which also carries the breadcrumb path.
                        htmlObjetosEnRutaBaseDatos +=
                        $@"<div class=""editable-item col-md-4 d-flex d-md-flex justify-content-center align-items-center justify-content-md-center align-items-md-center hover-div"" 
                                style=""padding: 0px;height: auto;width: 33%;max-width: 33.33%;min-width: 33.33%;border-radius: 4px; cursor: pointer;""
                                title=""{nombreHtml}""
                                data-iscategoria=""{objeto.IsFolder}""
                                data-nombre=""{nombreHtml}"">
                                    <div style=""width: 80px;height: 60px;margin-top: 0px;margin-bottom: 12px;"">
                                        <div class=""d-flex d-md-flex justify-content-center align-items-center justify-content-md-center align-items-md-center"" style=""width: 100%;height: 47px;"">
                                            <img style=""width: auto;height: 40px;"" src=""{src}"" />
                                        </div>
                                        <label class=""editable-label form-label d-md-flex justify-content-md-center align-items-md-center"" style=""color: #c9cbcd;font-size: 12px;width: 100%;margin: 0px;height: 12px; text-align: center;"">{nombreHtml}</label>
                                    </div>
                                </div>";
                    }
                }
                else
                {
                    // Replaces the tiles when the listing was null, after the restart has already
                    // been requested.
                    htmlObjetosEnRutaBaseDatos = @"<div class=""col-md-12 d-flex d-md-flex justify-content-center align-items-center justify-content-md-center align-items-md-center"" style=""padding: 0px;height: auto;margin-bottom: 12px;"">Se requiere reinicio.</div>";
                }

                // Same page skeleton and brace and quote doubling as the local builder. Here the
                // heading row has an active go-back image whose click always sends go-back with an
                // empty value. The script has no long-press block and no one-second guard, so
                // every double-click on a folder tile sends open-folder. enviarEvento logs a
                // console error when WebView2 is absent.
                return $@"<!DOCTYPE html>
                    <html>

                    <head>
                        <meta charset=""utf-8"">
                        <meta name=""viewport"" content=""width=device-width, initial-scale=1.0, shrink-to-fit=no"">
                        <title>utileria</title>
                        <style>
                            body {{
                                margin: 0;
                                padding: 0;
                            }}

                            .hover-div {{
                                transition: background-color 0.3s; 
                            }}

                            .hover-div:hover {{
                                background-color: rgba(61, 119, 194, 0.3);  
                            }}
                        </style>

                        <style>
                            {LanraTo.HTML.Bootstrap.GetBootstrapCSS2()}
                        </style>
                    </head>

                    <body style=""width: 100%;height: 100%;min-height: 0px;background: #1f1f1f;"">
                        

                        <div class=""col-md-4 col-xl-9"" style=""padding-right: 3px;padding-left: 0px;padding-top: 0px;border-top-right-radius: 4px;border-top-left-radius: 4px;width: 100%;height: 100vh;"">
                            <div style=""background: #1f1f1f;width: 100%;height: 100vh;border-top-left-radius: 4px;border-top-right-radius: 4px;padding-top: 0px;padding-left: 2px;"">
                                <div class=""d-md-flex align-content-start flex-wrap justify-content-md-start align-items-md-start"" style=""width: 100%;height: 100vh;background: #1f1f1f;padding-left: 4px;padding-top: 8px;"">
                                    <div class=""row"" style=""width: 100%;margin: 0px;"">


                                        <div class=""col-md-12 d-flex d-md-flex justify-content-start align-items-center justify-content-md-start align-items-md-center"" style=""padding: 0px;height: auto;margin-bottom: 12px;"">
                                        <img id=""go-back"" style=""width: auto;height: 20px;margin-right: 12px;margin-left: 12px; cursor: pointer;"" src=""{irAtrasBase64}"" />
                                            <label class=""form-label"" style=""margin: 0px;color: #c9cbcd;font-size: 12px;"">{WebUtility.HtmlEncode(ruta)}</label>
                                        </div>
                                        

                                        
                                        {htmlObjetosEnRutaBaseDatos}

                                        


                                        
                                        
                                        
                                        

                                    </div>
                                </div>
                            </div>
                        </div>


                        <script>
                            {LanraTo.HTML.Bootstrap.GetBootstrapJS2()}
                        </script>

<script>
    // Trunca el texto del label y agrega los puntos suspensivos si es necesario
    function truncateLabelText(label) {{
        const fullValue = label.getAttribute('data-full-value') || label.textContent.trim();
        label.setAttribute('data-full-value', fullValue); // Asegurar que siempre tenga el valor completo
        label.textContent = fullValue.length > 10 ? `${{fullValue.substring(0, 10)}}...` : fullValue;
    }}

    // Asigna el evento de doble clic para editar
    function assignLabelEvent(label) {{
        if (!label) return;

        label.addEventListener('dblclick', (event) => {{
            event.stopPropagation(); // Detiene la propagación para que no llegue al contenedor
            const parent = label.parentNode;
            const oldValue = label.getAttribute('data-full-value');

            // Crear el input
            const input = document.createElement('input');
            input.className = 'shadow-none focus-ring d-md-flex justify-content-md-start align-items-md-center';
            input.type = 'text';
            input.style = 'width: 100%;height: 14px;padding: 0px;background: var(--bs-body-color);color: var(--bs-body-bg);border-style: none;font-size: 12px;border-radius: 4px;text-align: left;';
            input.placeholder = 'New name';
            input.value = oldValue;

            // Reemplazar el label con el input
            parent.replaceChild(input, label);
            input.focus();
            input.select();

            // Restringir caracteres permitidos
            input.addEventListener('input', () => {{
                input.value = input.value.replace(/[^a-zA-Z0-9_()\-. ]/g, ''); // Permite letras, números, _, -, (), y espacios
            }});

            // Bandera para evitar múltiples ejecuciones de finalizeEdit
            let executing = false;

            const finalizeEdit = () => {{
                if (executing) return;
                executing = true;

                const newValue = input.value.trim() || oldValue;
                executeOnEnter(oldValue, newValue);
                // El doble clic envía data-nombre: pasa a ser el nombre nuevo
                parent.closest('.editable-item').setAttribute('data-nombre', newValue);

                const newLabel = document.createElement('label');
                newLabel.className = 'editable-label form-label d-md-flex justify-content-md-start align-items-md-center';
                newLabel.style = 'color: #c9cbcd;font-size: 12px;width: 100%;margin: 0px;height: 12px;text-align: center;';
                newLabel.setAttribute('data-full-value', newValue);
                newLabel.textContent = newValue.length > 14 ? `${{newValue.substring(0, 14)}}...` : newValue;

                // Reemplazar el input con el nuevo label
                parent.replaceChild(newLabel, input);

                // Truncar texto en el nuevo label
                truncateLabelText(newLabel);

                // Reasignar el evento al nuevo label
                assignLabelEvent(newLabel);
            }};

            // Manejar el evento ""Enter""
            input.addEventListener('keydown', (event) => {{
                if (event.key === 'Enter') {{
                    finalizeEdit();
                }}
            }});

            // Manejar el evento de clic fuera del input
            input.addEventListener('blur', () => {{
                finalizeEdit();
            }});
        }});
    }}

    // Inicializa los labels y asigna los eventos
    document.querySelectorAll('.editable-label').forEach((label) => {{
        truncateLabelText(label);
        assignLabelEvent(label);
    }});

    // Enviar eventos con identificador y valor
    function enviarEvento(evento, valor) {{
        if (window.chrome && window.chrome.webview) {{
            window.chrome.webview.postMessage(JSON.stringify({{ evento, valor }}));
        }} else {{
            console.error(""WebView2 no está disponible."");
        }}
    }}

    // Evento para doble clic en carpetas
    document.querySelectorAll('.editable-item').forEach((item) => {{
        item.addEventListener('dblclick', () => {{
            const isCarpeta = item.getAttribute('data-iscategoria').toLowerCase() === 'true';
            const nombre = item.getAttribute('data-nombre');

            if (isCarpeta) {{
                enviarEvento(""open-folder"", nombre);
            }}
        }});
    }});

    // Evento para el botón de ir atrás
    document.getElementById('go-back').addEventListener('click', () => {{
        enviarEvento(""go-back"", """");
    }});

    // Función que se ejecuta al finalizar la edición
    function executeOnEnter(oldValue, newValue) {{
        console.log(`Valor viejo: ${{oldValue}}, Valor nuevo: ${{newValue}}`);
        enviarEvento(""rename"", {{ oldValue, newValue }}); // Envía al backend los valores antes y después del cambio
    }}
</script>



                    

                    </body>

                    </html>";
            }
            catch (System.Exception ex)
            {

                // Every failure collapses to an empty document; the exception is neither logged
                // nor rethrown, so the caller only sees an empty string.
                return "";
            }
        }
    }

}
