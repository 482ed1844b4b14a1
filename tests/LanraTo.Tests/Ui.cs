using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Web.WebView2.WinForms;

namespace LanraTo.Tests
{
    /// <summary>
    /// Runs a test on its own thread with a WinForms message loop, as the program runs, and
    /// answers the dialogs it opens: message boxes are recorded in Messages and answered with
    /// Answer, file dialogs get NextFile, CustomMessageBox gets Answer.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        public static string NextFile;

        /// <summary>
        /// Runs the test in an application domain of its own (WinForms under Mono keeps global
        /// state, and Application.Exit, which closing the main window calls, spoils it), on a UI
        /// thread with a message loop, and closes the windows it left open. The body must capture
        /// nothing: it is rebuilt in the new domain.
        /// </summary>
        public static void Run(Func<Task> body, int seconds = 90)
        {
            AppDomain domain = AppDomain.CreateDomain("test", null, AppDomain.CurrentDomain.SetupInformation);
            var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
            string error = runner.Run(body.Method.DeclaringType.AssemblyQualifiedName, body.Method.Name, seconds);
            AppDomain.Unload(domain);
            if (error != null)
            {
                throw new Xunit.Sdk.XunitException(error);
            }
        }

        private class Runner : MarshalByRefObject
        {
            public string Run(string type, string method, int seconds)
            {
                Type closure = Type.GetType(type);
                object target = closure.GetField("<>9", BindingFlags.Static | BindingFlags.Public)?.GetValue(null) ?? Activator.CreateInstance(closure, true);
                var body = (Func<Task>)Delegate.CreateDelegate(typeof(Func<Task>), target, method);
                Exception error = null;
                var done = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    Watch();
                    SynchronizationContext.Current.Post(async _ =>
                    {
                        try { await body(); }
                        catch (Exception ex) { error = ex; }
                        // The last opened first: the main window closes (and stops its server) before the log-in.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                        {
                            form.Close();
                            form.Dispose();
                        }
                        done.Set();
                        Application.ExitThread();
                    }, null);
                    // Application.Exit (Quit, the login's X) ends the loop: start it again.
                    while (!done.IsSet)
                    {
                        Application.Run();
                    }
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                if (!done.Wait(seconds * 1000))
                {
                    return "The test did not end in " + seconds + " s; messages: " + string.Join(" / ", Messages);
                }
                return error?.ToString();
            }
        }

        /// <summary>Answers, on this thread, the dialogs that open from now on.</summary>
        public static System.Windows.Forms.Timer Watch()
        {
            var watcher = new System.Windows.Forms.Timer { Interval = 100 };
            watcher.Tick += (s, e) => AnswerDialogs();
            watcher.Start();
            return watcher;
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.Tag as string == "answered")
                {
                    continue;
                }
                string type = form.GetType().FullName;
                if (type.EndsWith("MessageBoxForm"))
                {
                    form.Tag = "answered";
                    Messages.Add(Field<string>(form, "msgbox_text"));
                    form.DialogResult = Answer;
                }
                else if (type.EndsWith("DialogForm") && NextFile != null)
                {
                    form.Tag = "answered";
                    form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = NextFile;
                    Button accept = form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save");
                    form.BeginInvoke(new Action(accept.PerformClick));
                }
                else if (form is CustomMessageBox)
                {
                    form.Tag = "answered";
                    Messages.Add(form.Controls.OfType<Label>().First().Text);
                    Button button = form.Controls.OfType<Button>().First(b => b.DialogResult == Answer);
                    form.BeginInvoke(new Action(button.PerformClick));
                }
            }
        }

        /// <summary>
        /// Runs pasos from the message loop, so they can act in a modal window that the next step
        /// opens; on a failure the modal windows are closed, so that step returns.
        /// </summary>
        public static Task Luego(Func<Task> pasos)
        {
            var hecho = new TaskCompletionSource<bool>();
            SynchronizationContext.Current.Post(async _ =>
            {
                try
                {
                    await pasos();
                    hecho.SetResult(true);
                }
                catch (Exception ex)
                {
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        modal.Close();
                    }
                    hecho.SetException(ex);
                }
            }, null);
            return hecho.Task;
        }

        /// <summary>Lets the message loop run until the condition holds.</summary>
        public static async Task Until(Func<bool> condition, string what, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Waited in vain for: " + what + "; messages: " + string.Join(" / ", Messages));
                }
                await Task.Delay(50);
            }
        }

        public static Task UntilMessage(string text) => Until(() => Messages.Contains(text), "the message " + text);

        public static T Field<T>(object target, string name)
        {
            return (T)FindField(target.GetType(), name).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            FindField(target.GetType(), name).SetValue(target, value);
        }

        private static FieldInfo FindField(Type type, string name, bool required = true)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field;
                }
            }
            return required ? throw new MissingFieldException(name) : (FieldInfo)null;
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Raises Click on the control held in the form's field, as a user's click does.</summary>
        public static void Click(object form, string control)
        {
            object item = FindField(form.GetType(), control, false)?.GetValue(form) ?? ((Control)form).Controls.Find(control, true).First();
            if (item is ToolStripItem menu)
            {
                menu.PerformClick();
            }
            else
            {
                Call(item, "OnClick", EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs accion where each address has a stand-in opener (Mono first tries an address to
        /// open as a program under the current folder) and gives the addresses the program asked
        /// the system to open.
        /// </summary>
        public static async Task<List<string>> Abiertas(Action accion, params string[] direcciones)
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "lanrato-open-" + Guid.NewGuid().ToString("N"));
            string registro = Path.Combine(carpeta, "abiertas.txt");
            foreach (string direccion in direcciones)
            {
                string abridor = Path.Combine(carpeta, direccion.Replace("://", ":/"));
                Directory.CreateDirectory(Path.GetDirectoryName(abridor));
                File.WriteAllText(abridor, "#!/bin/sh\necho \"$0\" >> '" + registro + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x '" + abridor + "'").WaitForExit();
            }
            string antes = Environment.CurrentDirectory;
            Environment.CurrentDirectory = carpeta;
            try
            {
                accion();
                await Until(() => File.Exists(registro) && File.ReadAllLines(registro).Length == direcciones.Length, "the addresses to open");
            }
            finally
            {
                Environment.CurrentDirectory = antes;
            }
            return File.ReadAllLines(registro).Select(l => l.Substring(carpeta.Length + 1)).ToList();
        }

        /// <summary>What the page in the web view would post, as JSON.</summary>
        public static void Post(object form, string webView, string json)
        {
            Field<WebView2>(form, webView).CoreWebView2.PostWebMessageFromPage(json);
        }

        /// <summary>What the page would post as a string (JSON.stringify of its event).</summary>
        public static void PostText(object form, string webView, object evento)
        {
            Post(form, webView, Newtonsoft.Json.JsonConvert.SerializeObject(Newtonsoft.Json.JsonConvert.SerializeObject(evento)));
        }

        public static string Page(object form, string webView) => Field<WebView2>(form, webView).CoreWebView2.DocumentText;
    }
}
