/*
 * Keeps a table of JavaScript module sources keyed by file name, built once when the class is
 * first used. Each value is a short module whose exports only log to the console or hold a string,
 * with CRLF line breaks. The dictionary is public and mutable, so callers can add or replace
 * entries.
 */
using System.Collections.Generic;

namespace LanraTo.HTML
{
    public static partial class SistemaDeArchivos
    {
        /// <summary>
        /// Keys compare case-sensitively, so "orbitcontrols.js" misses. The indexer throws
        /// KeyNotFoundException for an absent name, while TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<string, string> _scriptFiles = new Dictionary<string, string>
        {
            { "three.module.js", "\r\n// Código fuente del archivo three.module.js\r\nexport const example = 'This is a placeholder for three.module.js';\r\n" },
            { "OrbitControls.js", "\r\n// Código fuente del archivo OrbitControls.js\r\nexport class OrbitControls {\r\n    constructor() {\r\n        console.log('OrbitControls initialized');\r\n    }\r\n};\r\n" },
            { "TransformControls.js", "\r\n// Código fuente del archivo TransformControls.js\r\nexport class TransformControls {\r\n    constructor() {\r\n        console.log('TransformControls initialized');\r\n    }\r\n};\r\n" },
            { "FBXLoader.js", "\r\n// Código fuente del archivo FBXLoader.js\r\nexport class FBXLoader {\r\n    constructor() {\r\n        console.log('FBXLoader initialized');\r\n    }\r\n};\r\n" },
            { "XUEmptyObject.js", "\r\n// Código fuente del archivo XUEmptyObject.js\r\nexport class XUEmptyObject {\r\n    constructor() {\r\n        console.log('XUEmptyObject initialized');\r\n    }\r\n};\r\n" }
        };
    }
}
