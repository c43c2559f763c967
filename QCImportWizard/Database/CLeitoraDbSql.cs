/*
 * Reads the next free key of a column using T-SQL, where CONVERT(INT, …) turns the column's values
 * into integers before taking the maximum.
 */
using System;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using QCImportWizard.Database;

namespace QCImportWizard.Database
{
    class CLeitoraDbSql : CLeitoraDb
    {
        public CLeitoraDbSql(CDatabase pDatabase) : base(pDatabase)
        {
        }

        #region ICLeitoraDb Members
        public override int getUltimoKey(string pCampo, string pTabela)
        {
            DataSet dsUltimo = database.executeSelect("SELECT MAX(CONVERT(INT," + pCampo + "))+1 from " + pTabela);
            // An empty table gives a NULL maximum, and in that case the method returns 0 rather
            // than 1.
            if (dsUltimo.Tables[0].Rows.Count > 0 && !dsUltimo.Tables[0].Rows[0].IsNull(0))
            {
                return Convert.ToInt32(dsUltimo.Tables[0].Rows[0][0]);
            }
            return 0;
        }
        #endregion
    }
}
