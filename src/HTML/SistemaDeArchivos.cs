/*
 * Supplies stylesheet text for two CSS names, each returned as an empty string.
 */
namespace LanraTo.HTML
{
    public static partial class SistemaDeArchivos
    {
        public static string GetBootstrapMinCss() => "";

        public static string GetIoniconsMinCss() => "";
    }
}
