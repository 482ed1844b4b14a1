/*
 * Exposes two static string fields through public getters, returning them unchanged.
 */
using System.IO.Compression;

namespace LanraTo.HTML
{
    internal partial class Ace
    {
        /// <summary>
        /// Both static strings default to null until assigned, so either getter may return null.
        /// </summary>
        static string bg;
        static string a;
        public static string getAce()
        {
            return a;
        }
        public static string getBg()
        {
            return bg;
        }
    }
}
