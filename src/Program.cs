/*
 * Starts the Windows Forms app with a login form that receives an ID built from hardware values.
 */
namespace LanraTo
{
    internal static partial class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // Detectar Hardware
                string hardwareId = GetProcessorId() + "-" + GetMotherboardSerialNumber() + "-" + GetBiosSerialNumber();

                // Mostrar Formulario
                ApplicationConfiguration.Initialize();
                Application.Run(new Login(hardwareId));
            }
            catch (Exception ex) 
            {
                // Any exception during startup or while the form runs ends the app after a message
                // box.
                MessageBox.Show(ex.Message);
            }
        }
        public static void cierraLogin()
        {
        }
    }
}
