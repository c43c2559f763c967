/*
 * Access variant of CDatabase: it supplies the OLE DB factory, the Access reader and modifier, and
 * a Jet 4.0 connection string built from path, file name, user and password.
 */
using System.Data.OleDb;

namespace QCImportWizard.Database
{
    class CAccessDatabase : CDatabase
    {
        public CAccessDatabase()
        {
            // This body runs after the base constructor, which has already called
            // inicializaLeitoraModificadora.
            _tipo = CDatabase.TipoDb.Access;
            _factory = System.Data.OleDb.OleDbFactory.Instance;
        }

        protected override void inicializaLeitoraModificadora()
        {
            _leitora = new CLeitoraDbAccess(this);
            _modificadora = new CModificadoraDbAccess(this);           
        }

        public override void open()
        {
            // The path and file name are joined with two backslash characters.
            string pStrConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + Caminho + "\\\\" + Nome + ";User Id=" + Usuario + ";Password=" + Senha + ";";

            open(pStrConn);
        }

    }

}
