namespace LanraTo
{
    /// <summary>
    /// The user's account document. LicenseStart and LicenseEnd are dates written dd/MM/yyyy.
    /// </summary>
    public class UserData
    {
        public string Licence { get; set; }
        public string License { get; set; }
        public string LicenseStart { get; set; }
        public string LicenseEnd { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string Organizacion { get; set; }
    }
}
