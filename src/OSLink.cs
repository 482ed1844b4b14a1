/*
 * Runs user code on a remote Linux host over SSH, sending and fetching files by SCP. The
 * constructor builds one set of connection details shared by an SSH client and an SCP client, and
 * fixes the remote working directory. Conectar must be called before the other methods, which all
 * use that directory as the base for file names. Desconectar closes both clients.
 */
using Renci.SshNet;
using System;
using System.IO;

namespace LanraTo
{
    internal class OSLink
    {
        private SshClient sshClient;
        private ScpClient scpClient;
        private string remoteWorkingDir;

        public OSLink(string host, int port, string username,
                  string password = null,
                  string privateKeyPath = null,
                  string passphrase = null,
                  string remoteDir = null)
        {
            ConnectionInfo connInfo;

            // A private key path takes priority over a password, so the password is ignored
            // whenever a key path is given.
            if (!string.IsNullOrEmpty(privateKeyPath)) 
            {
                // The passphrase overload is used only when one is supplied, for keys that are
                // encrypted.
                PrivateKeyFile keyFile = string.IsNullOrEmpty(passphrase)
                    ? new PrivateKeyFile(privateKeyPath)
                    : new PrivateKeyFile(privateKeyPath, passphrase);

                connInfo = new ConnectionInfo(host, port, username,
                    new PrivateKeyAuthenticationMethod(username, keyFile));
            }
            else if (!string.IsNullOrEmpty(password))
            {
                connInfo = new ConnectionInfo(host, port, username,
                    new PasswordAuthenticationMethod(username, password));
            }
            else
            {
                // With neither a key nor a password, no clients are created and construction
                // fails.
                throw new ArgumentException("Debes proporcionar una contraseña o una clave privada.");
            }

            sshClient = new SshClient(connInfo);
            scpClient = new ScpClient(connInfo);

            // An empty or null remoteDir falls back to the user's home, for example "/home/alice"
            // for user "alice".
            remoteWorkingDir = string.IsNullOrEmpty(remoteDir)
                ? "/home/" + username
                : remoteDir;
        }

        /// <summary>
        /// Opens both connections; upload, run and download each rely on one of them being open.
        /// </summary>
        public void Conectar()
        {
            sshClient.Connect();
            scpClient.Connect();
            Console.WriteLine("✅ Conectado a la instancia Linux.");
            Console.WriteLine("📁 Directorio remoto en uso: " + remoteWorkingDir);
        }

        public void SubirArchivo(string contenido, string nombreArchivo)
        {
            // The content is first written to a local temporary file with the same name, because
            // the SCP upload takes a FileInfo.
            string rutaTmpLocal = Path.Combine(Path.GetTempPath(), nombreArchivo);
            File.WriteAllText(rutaTmpLocal, contenido);

            string remotePath = remoteWorkingDir + "/" + nombreArchivo;
            scpClient.Upload(new FileInfo(rutaTmpLocal), remotePath);

            Console.WriteLine("📤 Archivo subido: " + nombreArchivo);
        }

        /// <summary>
        /// An unknown language throws before any remote command is created.
        /// </summary>
        public string EjecutarArchivo(string nombreArchivo, string lenguaje = "js")
        {
            // Quoting keeps spaces and other shell characters in the path from splitting the
            // command.
            string rutaRemota = QuoteShellArgument(remoteWorkingDir + "/" + nombreArchivo);
            string comando = lenguaje switch
            {
                "js" => "node " + rutaRemota,
                "py" => "python3 " + rutaRemota,
                "sh" => "bash " + rutaRemota,
                "go" => "go run " + rutaRemota,
                _ => throw new ArgumentException("Lenguaje no soportado: " + lenguaje)
            };

            // Execute returns the command's standard output once it finishes; the command and its
            // channel are released when the method ends.
            using var ejecucion = sshClient.CreateCommand(comando);
            var resultado = ejecucion.Execute();
            Console.WriteLine("🖥️ Resultado:");
            Console.WriteLine(resultado);
            return resultado;
        }

        public void DescargarArchivo(string nombreArchivoRemoto, string rutaDestinoLocal)
        {
            // The local file is created or emptied before the download starts, so a failed
            // download can leave it empty or partial.
            using (var stream = File.Create(rutaDestinoLocal))
            {
                scpClient.Download(remoteWorkingDir + "/" + nombreArchivoRemoto, stream);
                Console.WriteLine("📥 Archivo descargado: " + nombreArchivoRemoto + " → " + rutaDestinoLocal);
            }
        }

        public void Desconectar()
        {
            sshClient.Disconnect();
            scpClient.Disconnect();
            Console.WriteLine("❌ Desconectado.");
        }

        /// <summary>
        /// Wraps the value in single quotes and writes each inner quote as '\'' (close, escaped
        /// quote, reopen), so "a'b" becomes 'a'\''b'; null gives ''.
        /// </summary>
        private static string QuoteShellArgument(string valor)
        {
            return "'" + (valor ?? string.Empty).Replace("'", "'\\''") + "'";
        }
    }
}
