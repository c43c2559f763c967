/*
 * Access reader that computes the next key for a column by taking the largest numeric value plus
 * one.
 */
using System;
using System.Data;

namespace QCImportWizard.Database
{
    class CLeitoraDbAccess : CLeitoraDb
    {
        public CLeitoraDbAccess(CAccessDatabase pDatabase) : base(pDatabase) { }

        /// <summary>
        /// VAL makes the comparison numeric, so keys "3" and "10" give 11 rather than the 4 that
        /// text ordering would give. An empty table yields NULL, and the method then returns 0.
        /// </summary>
        public override int getUltimoKey(string pCampo, string pTabela)
        {
            DataSet ds = database.executeSelect("SELECT MAX(VAL(" + pCampo + "))+1 FROM " + pTabela);
            if (ds.Tables[0].Rows.Count > 0 && !ds.Tables[0].Rows[0].IsNull(0))
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            else
                return 0;
        }
    }
}
