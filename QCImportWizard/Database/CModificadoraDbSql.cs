/*
 * SQL Server modifier that makes the base class use nvarchar as its text column type.
 */
namespace QCImportWizard.Database
{
    class CModificadoraDbSql : CModificadoraDb
    {
        public CModificadoraDbSql(CDatabase pDatabase) : base(pDatabase) { }

        protected override string TipoCampoTexto
        {
            get { return "nvarchar"; }
        }
    }
}
