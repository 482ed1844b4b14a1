/*
 * Turns one scene element of the project XML into nested div rows and puts them into the
 * PaginaArbol template in place of {{ARBOL}}. GetHtmlContent emits the scene row and hands its
 * children to AgregarContenido. AgregarContenido calls itself for each folder, adding one level
 * and one chain name per step. Each row carries data-name, data-level, data-parent and data-chain
 * (a JSON array of names), and the page script works only from these attributes and the row order.
 * After a folder rename, the script rewrites its descendants' chains by JSON prefix
 * (["Scene1","Viejo","Sub"] becomes ["Scene1","Nuevo","Sub"]) and resets its direct children's
 * data-parent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace LanraTo
{
    public partial class SistemaCodigoArchivo : IDisposable
    {
        /// <summary>
        /// Builds the tree page of the current scene from the project XML: the scene row (level
        /// 0), its folders (open or closed as their state says) and its classes (dimmed when
        /// Not_Show), folders first. The page posts objects, read with WebMessageAsJson:
        /// folderClicked {folderName, folderLevel, parentChain}, fileClicked {fileName,
        /// parentChain}, renameElement {elementType, oldName, newName, parentChain,
        /// parentFolderName}, updateFileLocation {fileName, parentChain, newParent, newIndex}, and
        /// toggleArchivo or cerrarArchivo {ruta = Scene/Folder/.../Class}. A folder's parentChain
        /// holds its ancestors only; a file's holds its parent too.
        /// </summary>
        private string GetHtmlContent()
        {
            // Stays empty when no scene is found, which yields the page with an empty tree.
            StringBuilder arbol = new StringBuilder();
            XElement scene = null;
            // With no scene name or no project file, the XML is not loaded at all.
            if (!string.IsNullOrEmpty(escena) && File.Exists(rutaArchivoProyecto))
            {
                // A null result is treated below the same as a missing file.
                scene = FindSceneByName(XDocument.Load(rutaArchivoProyecto).Root, escena);
            }
            if (scene != null)
            {
                // Trimmed so whitespace around the name in the XML does not enter data-name or any
                // chain.
                string nombre = scene.Element("Name").Value.Trim();
                // The scene row is always drawn open, with level 0 and an empty chain, so its ruta
                // in the script is just its name.
                arbol.Append($"<div class='row-item scene' data-name='{Html(nombre)}' data-level='0' data-chain='[]'><span class='arrow'>&#9662;</span><span class='label'>{Html(nombre)}</span></div>");
                arbol.Append("<div class='children'>");
                // Children start at level 1, with a chain holding only the scene name.
                AgregarContenido(arbol, scene, new List<string> { nombre }, 1);
                arbol.Append("</div>");
            }
            // Names in the fragment are already encoded by Html, so the fragment is inserted as it
            // is.
            return PaginaArbol.Replace("{{ARBOL}}", arbol.ToString());
        }

        // Folders, then classes, of a Scene or Folder; cadena is the chain down to it, included.
        private void AgregarContenido(StringBuilder arbol, XElement contenedor, List<string> cadena, int nivel)
        {
            // This is the scene name at level 1 and the enclosing folder's name deeper down; the
            // rename and drop code reads it as data-parent.
            string padre = cadena.Last();
            // A missing Folders element gives no folder rows instead of an error.
            foreach (XElement folder in contenedor.Element("Folders")?.Elements("Folder") ?? Enumerable.Empty<XElement>())
            {
                string nombre = folder.Element("Name")?.Value.Trim() ?? "";
                // Only the exact value open opens a folder; a missing or different value leaves it
                // closed.
                bool abierta = folder.Attribute("state")?.Value == "open";
                // The indent is 14px per level, so level 2 gets 28px. A folder's data-chain holds
                // its ancestors, since cadena does not yet include the folder itself.
                arbol.Append($"<div class='row-item folder' style='padding-left: {nivel * 14}px' data-name='{Html(nombre)}' data-level='{nivel}' data-parent='{Html(padre)}' data-chain='{Html(JsonConvert.SerializeObject(cadena))}'>");
                arbol.Append($"<span class='arrow'>{(abierta ? "&#9662;" : "&#9656;")}</span><span class='label'>{Html(nombre)}</span></div>");
                // The script finds this div as the row's nextElementSibling when it toggles it, so
                // the div must come right after the row.
                arbol.Append($"<div class='children' style='display: {(abierta ? "block" : "none")}'>");
                // Append returns a new sequence and ToList copies it, so sibling folders keep the
                // parent's chain: ["Scene1"] becomes ["Scene1","Enemigos"] at level 2.
                AgregarContenido(arbol, folder, cadena.Append(nombre).ToList(), nivel + 1);
                arbol.Append("</div>");
            }
            foreach (XElement clase in contenedor.Element("Classes")?.Elements("Class") ?? Enumerable.Empty<XElement>())
            {
                string nombre = clase.Value.Trim();
                // Only the exact value Show leaves a class undimmed; a missing attribute dims it.
                string visible = clase.Attribute("state")?.Value == "Show" ? "" : " not-show";
                // A file's data-chain ends with its parent, for example ["Scene1","Enemigos"] for
                // a class in folder Enemigos; draggable is what lets the drop script move it.
                arbol.Append($"<div class='row-item file{visible}' draggable='true' style='padding-left: {nivel * 14}px' data-name='{Html(nombre)}' data-parent='{Html(padre)}' data-chain='{Html(JsonConvert.SerializeObject(cadena))}'>");
                // The script looks up .icon-tabler-eye-off and .icon-tabler-x inside every file
                // row, so IconosHTML must supply both.
                arbol.Append($"<span class='label'>{Html(nombre)}</span>{IconosHTML}</div>");
            }
        }

        /// <summary>
        /// HtmlEncode escapes ampersands, angle brackets and both kinds of quote, so a name can sit
        /// inside the single-quoted attributes; the browser decodes data-chain back to JSON before
        /// JSON.parse reads it.
        /// </summary>
        private static string Html(string texto) => WebUtility.HtmlEncode(texto);

        /// <summary>
        /// Dropping onto the scene or a folder sends that row's name with newIndex -1, meaning the
        /// end. Dropping onto a file sends that file's data-parent and its place among sibling
        /// files without the dragged one, so dragging C onto B among A, B and C gives index 1. The
        /// eye icon flips not-show locally before reporting, and ruta joins chain and name, for
        /// example Scene1/Enemigos/Bala.js. The terminado flag stops Enter and the blur that
        /// follows it from reporting a rename twice; an empty or unchanged name reports nothing.
        /// </summary>
        private const string PaginaArbol = @"<!DOCTYPE html>
<html>
<head>
<meta charset='utf-8'>
<style>
    body { margin: 0; background: #1f1f1f; color: #c9cbcd; font-family: 'Segoe UI', Arial, sans-serif; font-size: 12px; user-select: none; }
    .row-item { display: flex; align-items: center; height: 22px; padding-right: 4px; cursor: pointer; }
    .row-item:hover { background: rgba(61, 119, 194, 0.3); }
    .row-item.selected { background: #3d67d0; }
    .row-item.drop-target { outline: 1px dashed #c9cbcd; }
    .scene { font-weight: bold; }
    .arrow { width: 14px; display: inline-block; }
    .file .label { padding-left: 14px; }
    .label { flex: 1; white-space: nowrap; overflow: hidden; text-overflow: ellipsis; }
    .not-show .label { opacity: 0.45; }
    .item-icons { display: flex; gap: 4px; }
    .item-icons svg { width: 14px; height: 14px; }
    .rename { width: 100%; height: 16px; font-size: 12px; padding: 0; border: none; border-radius: 3px; }
</style>
</head>
<body>
<div id='arbol'>{{ARBOL}}</div>
<script>
    function enviar(mensaje) {
        if (window.chrome && window.chrome.webview) {
            window.chrome.webview.postMessage(mensaje);
        }
    }
    function cadena(fila) { return JSON.parse(fila.getAttribute('data-chain')); }
    function seleccionar(fila) {
        document.querySelectorAll('.row-item.selected').forEach(f => f.classList.remove('selected'));
        fila.classList.add('selected');
    }
    function ruta(fila) { return cadena(fila).concat(fila.getAttribute('data-name')).join('/'); }

    document.querySelectorAll('.scene, .folder').forEach(fila => {
        fila.addEventListener('click', () => {
            seleccionar(fila);
            if (fila.classList.contains('folder')) {
                const hijos = fila.nextElementSibling;
                const abrir = hijos.style.display === 'none';
                hijos.style.display = abrir ? 'block' : 'none';
                fila.querySelector('.arrow').innerHTML = abrir ? '&#9662;' : '&#9656;';
            }
            enviar({ action: 'folderClicked', folderName: fila.getAttribute('data-name'),
                     folderLevel: parseInt(fila.getAttribute('data-level')), parentChain: cadena(fila) });
        });
    });

    document.querySelectorAll('.file').forEach(fila => {
        fila.addEventListener('click', () => {
            seleccionar(fila);
            enviar({ action: 'fileClicked', fileName: fila.getAttribute('data-name'), parentChain: cadena(fila) });
        });
        fila.querySelector('.icon-tabler-eye-off').addEventListener('click', (e) => {
            e.stopPropagation();
            fila.classList.toggle('not-show');
            enviar({ action: 'toggleArchivo', ruta: ruta(fila) });
        });
        fila.querySelector('.icon-tabler-x').addEventListener('click', (e) => {
            e.stopPropagation();
            enviar({ action: 'cerrarArchivo', ruta: ruta(fila) });
        });
    });

    // Doble clic en el nombre de una carpeta o archivo: renombrar.
    document.querySelectorAll('.folder .label, .file .label').forEach(etiqueta => {
        etiqueta.addEventListener('dblclick', (e) => {
            e.stopPropagation();
            const fila = etiqueta.parentNode;
            const viejo = fila.getAttribute('data-name');
            const input = document.createElement('input');
            input.className = 'rename';
            input.value = viejo;
            etiqueta.replaceWith(input);
            input.focus();
            input.select();
            input.addEventListener('click', (ev) => ev.stopPropagation());
            let terminado = false;
            const terminar = () => {
                if (terminado) return;
                terminado = true;
                const nuevo = input.value.trim();
                input.replaceWith(etiqueta);
                if (nuevo === '' || nuevo === viejo) return;
                etiqueta.textContent = nuevo;
                fila.setAttribute('data-name', nuevo);
                const esCarpeta = fila.classList.contains('folder');
                enviar({ action: 'renameElement', elementType: esCarpeta ? 'folder' : 'file', oldName: viejo, newName: nuevo,
                         parentChain: cadena(fila), parentFolderName: fila.getAttribute('data-parent') });
                if (esCarpeta) {
                    const prefijo = JSON.stringify(cadena(fila).concat(viejo)).slice(0, -1);
                    fila.nextElementSibling.querySelectorAll('[data-chain]').forEach(hijo => {
                        const c = hijo.getAttribute('data-chain');
                        if (c.startsWith(prefijo)) {
                            hijo.setAttribute('data-chain', JSON.stringify(cadena(fila).concat(nuevo)).slice(0, -1) + c.substring(prefijo.length));
                        }
                    });
                    fila.nextElementSibling.querySelectorAll(':scope > [data-parent]').forEach(hijo => hijo.setAttribute('data-parent', nuevo));
                }
            };
            input.addEventListener('keydown', (ev) => { if (ev.key === 'Enter') terminar(); });
            input.addEventListener('blur', terminar);
        });
    });

    // Arrastrar un archivo: sobre una carpeta o la escena va al final; sobre un archivo, delante de él.
    let arrastrado = null;
    document.querySelectorAll('.file').forEach(fila => {
        fila.addEventListener('dragstart', (e) => { arrastrado = fila; e.dataTransfer.setData('text/plain', fila.getAttribute('data-name')); });
        fila.addEventListener('dragend', () => { arrastrado = null; });
    });
    document.querySelectorAll('.row-item').forEach(fila => {
        fila.addEventListener('dragover', (e) => { if (arrastrado && arrastrado !== fila) { e.preventDefault(); fila.classList.add('drop-target'); } });
        fila.addEventListener('dragleave', () => fila.classList.remove('drop-target'));
        fila.addEventListener('drop', (e) => {
            e.preventDefault();
            fila.classList.remove('drop-target');
            if (!arrastrado || arrastrado === fila) return;
            let padre = fila.getAttribute('data-name');
            let indice = -1;
            if (fila.classList.contains('file')) {
                padre = fila.getAttribute('data-parent');
                const hermanos = Array.from(fila.parentNode.children).filter(h => h.classList.contains('file') && h !== arrastrado);
                indice = hermanos.indexOf(fila);
            }
            enviar({ action: 'updateFileLocation', fileName: arrastrado.getAttribute('data-name'), parentChain: cadena(arrastrado), newParent: padre, newIndex: indice });
        });
    });
</script>
</body>
</html>";
    }
}
