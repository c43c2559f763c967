/*
 * Names the symbol kind whose relations and properties the database reader loads.
 */
namespace QCImportWizard.Database
{
    internal enum TipoSimbolos { Componentes, Fios, Cabos };
}
