namespace LanraTo.HTML
{
    /// <summary>
    /// Icons for the pages, as data URIs. Missing art: each one is the same blank placeholder.
    /// </summary>
    public static class Base64
    {
        private const string Blank = "data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYAAAAAYAAjCB0C8AAAAASUVORK5CYII=";

        public static string GetFolderIcon() => Blank;
        public static string GetJSIcon() => Blank;
        public static string GetXJSIcon() => Blank;
        public static string GetFBXIcon() => Blank;
        public static string getArrowBackIcon() => Blank;
        public static string getDefaultBaseIcon() => Blank;
        public static string getHTML5Icon() => Blank;
        public static string getJsonBaseIcon() => Blank;
    }
}
