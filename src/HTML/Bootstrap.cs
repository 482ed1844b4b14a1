namespace LanraTo.HTML
{
    public static class Bootstrap
    {
        /// <summary>
        /// Returns an empty string, never null, so callers can inline it without a null check.
        /// </summary>
        public static string GetBootstrapCSS2() => "";

        public static string GetBootstrapJS2() => "";
    }
}
