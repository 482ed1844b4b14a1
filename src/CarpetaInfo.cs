/*
 * Plain data holder describing a folder: its name, creation and last-modified times, and size in
 * megabytes.
 */
using System;

namespace LanraTo
{
    public class CarpetaInfo
    {
        public string Nombre { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaUltimaModificacion { get; set; }
        public double TamanoEnMB { get; set; }
    }
}
