using Dorrinex.EnterpriseManager.Foundation.Framework;
using Dorrinex.EnterpriseManager.Foundation.Plugin;

namespace Dorrinex.EnterpriseManager.Plugins.PortalLmgImportExport
{
    /// <summary>
    /// Übergabe-Objekt für den Start der PortalLmgImportExport-Plugin-Funktionen
    /// </summary>
    public class PortalLmgExportStartData : PluginStartData
    {
        /// <summary>
        /// Enumeration der verfügbaren Funktionen
        /// </summary>
        public enum ExportImportFunction
        {
            // Keiner oder nicht definiert
            None = 0,
            // LMG-Export
            Export,
            // LMG-Export für Move
            ExportForMove
        }

        /// <summary>
        /// Gibt die zu startende Funktion des Plugins zurück oder legt diese fest.
        /// </summary>
        /// <remarks>Die entsprechend startbaren Funktionen sind in <see cref="PortalLmgExportStartData.ExportImportFunction"/> definiert.</remarks>
        public ExportImportFunction Function { get; set; }

        /// <summary>
        /// Gibt den Exportpfad zurück oder legt diesen fest.
        /// </summary>
        public string ExportPath { get; set; }

        /// <summary>
        /// Gibt den Namen der Funktion im Plugin zurück.
        /// </summary>
        /// <param name="function">Funktion, deren interner Name angefordert wird</param>
        /// <returns>Interner Name der übergebenen Funktion</returns>
        public static string GetInternalFunctionName(ExportImportFunction function)
        {
            // Only Export has an internal name; None and ExportForMove fall through to the empty
            // string.
            switch (function)
            {
                case ExportImportFunction.Export:
                    // Must match the enum member name, because Initialize turns the function name
                    // back into the enum with TryParse.
                    return "Export";
            }

            // For the other values the base receives an empty function name, which TryParse in
            // Initialize cannot map to Export.
            return "";
        }

        /// <summary>
        /// Initialisiert ein neues Import/Export-StartData-Objekt
        /// </summary>
        /// <param name="view">Art des zu startenden Plugins</param>
        /// <param name="function">Zu startende Funktion</param>
        /// <param name="exportPath">Export-Pfad</param>
        public PortalLmgExportStartData(PluginEnums.PluginView view, ExportImportFunction function, string exportPath)
            : base(view, GetInternalFunctionName(function))
        {
            // Kept as the enum beside the string name given to the base, so callers need not parse
            // it back.
            Function = function;
            ExportPath = exportPath;
        }
    }
}
