/*
 * Exposes the static string ts through a public getter.
 */
using System.Windows.Forms;

namespace LanraTo
{
    public static partial class TensorFlow
    {
        static string ts;

        /// <summary>
        /// Returns null until ts is assigned.
        /// </summary>
        public static string getTensorFlow()
        {
           return ts;
        }
    }
}
