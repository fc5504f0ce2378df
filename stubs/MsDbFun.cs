// Stand-in for the maker's ToolsFun: adds pInc to pNoField of pYear's row (made when missing), returns the new number.
using System.Data.SqlClient;

namespace ToolsFun
{
    public static class MsDbFun
    {
        public static object GetDbTableYearInc(string pTable, string pYearField, int pYear, string pNoField, int pInc,
            bool pCommit, ref SqlConnection pConnection, ref SqlTransaction pTransaction)
        {
            var c = pConnection.CreateCommand();
            c.Transaction = pTransaction;
            c.Parameters.AddWithValue("@y", pYear);
            c.Parameters.AddWithValue("@i", pInc);
            c.CommandText = $"UPDATE {pTable} SET {pNoField} = {pNoField} + @i WHERE {pYearField} = @y";
            if (c.ExecuteNonQuery() == 0)
            {
                c.CommandText = $"INSERT INTO {pTable} ({pYearField}, {pNoField}) VALUES (@y, @i)";
                c.ExecuteNonQuery();
            }
            c.CommandText = $"SELECT {pNoField} FROM {pTable} WHERE {pYearField} = @y";
            var lNo = c.ExecuteScalar();
            if (pCommit) pTransaction.Commit();
            return lNo;
        }
    }
}
