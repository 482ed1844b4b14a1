/*
 * Initializes WebView2 controls, by default all against one environment that is created lazily and
 * shared across calls. InitializeAsync skips a control that already has a core, uses a
 * caller-supplied environment when one is given, and otherwise gets the shared one from
 * GetOrCreateSharedEnvAsync. A one-slot semaphore guards that method so concurrent first calls
 * create only one environment. Failures are shown in message boxes rather than thrown.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanraTo
{
    public static class WebView2Manager
    {
        /// <summary>
        /// Null until the first successful GetOrCreateSharedEnvAsync call, then returned to every
        /// later caller.
        /// </summary>
        private static CoreWebView2Environment _sharedEnv;
        /// <summary>
        /// Initial and maximum count of 1, so only one caller at a time checks and creates the
        /// environment.
        /// </summary>
        private static readonly SemaphoreSlim _envLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Inicializa un WebView2 de forma segura y evita conflictos de recursos.
        /// </summary>
        public static async Task InitializeAsync(WebView2 webView2Control, CoreWebView2Environment environment = null)
        {
            // Si ya está inicializado, no hacemos nada
            if (webView2Control.CoreWebView2 != null)
                return;

            try
            {
                var env = environment ?? await GetOrCreateSharedEnvAsync();

                // Neither catch rethrows, so a caller awaiting this method sees it complete even
                // when initialization failed.
                await webView2Control.EnsureCoreWebView2Async(env);
            }
            catch (COMException comEx) when (comEx.HResult == unchecked((int)0x800700AA))
            {
                MessageBox.Show(
                    "El WebView2 no se pudo inicializar porque el recurso ya está en uso (0x800700AA).",
                    "Error WebView2",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Error inesperado al inicializar WebView2:\n" + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// Obtiene el entorno compartido de WebView2, creando uno nuevo si no existe.
        /// Usa un cache dentro de AppData/Local/LanraTo/WebView2Cache.
        /// </summary>
        private static async Task<CoreWebView2Environment> GetOrCreateSharedEnvAsync()
        {
            await _envLock.WaitAsync();
            try
            {
                // If CreateAsync throws, _sharedEnv stays null and the next call tries again.
                if (_sharedEnv == null)
                {
                    // Guardar cache en carpeta única por app, evitando conflictos
                    string cacheFolder = System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "LanraTo",
                        "WebView2Cache"
                    );

                    _sharedEnv = await CoreWebView2Environment.CreateAsync(
                        browserExecutableFolder: null,
                        userDataFolder: cacheFolder,
                        options: new CoreWebView2EnvironmentOptions()
                        {
                            AdditionalBrowserArguments = "--disable-software-rasterizer --enable-gpu-rasterization"
                        }
                    );
                }
                return _sharedEnv;
            }
            finally
            {
                // Released in finally so a failed creation does not leave later callers waiting
                // forever.
                _envLock.Release();
            }
        }
    }
}
