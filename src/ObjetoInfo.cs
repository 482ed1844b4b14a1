using System;

namespace LanraTo
{
    /// <summary>
    /// One entry for either a file or a folder. EsCarpeta tells them apart.
    /// </summary>
    public class ObjetoInfo
    {
        public string Nombre { get; set; }          // Nombre del archivo o carpeta
        public bool EsCarpeta { get; set; }        // Indica si es carpeta o archivo
        public DateTime FechaCreacion { get; set; } // Fecha de creación
        public DateTime FechaUltimaModificacion { get; set; } // Última modificación
        public double TamanoEnMB { get; set; }     // Tamaño en MB
        /// <summary>
        /// Holds the file format. Its meaning for folders is not set here.
        /// </summary>
        public string Formato { get; set; }        // Formato del objeto
    }
}
