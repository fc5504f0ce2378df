/*
 * Takes a numbered code for a given year by calling MsDbFun.GetDbTableYearInc with table actWay,
 * columns acwYear and acwNo, a step of 1 and false, inside a transaction on its own connection,
 * committing before returning the number.
 */
using System;
using System.Data.SqlClient;
using ToolsFun;

namespace tsbInspectT.DAT
{
    /// <summary>
    /// 資料庫相關函式(共用連線)
    /// </summary>
    public class tsbInspectT01 
    {

        /// <summary>
        /// 檢查編碼取號
        /// </summary>
        /// <param name="tmpDefault_Year">取號年度</param>
        /// <param name="tmpConnectionTxt">連線字串</param>
        /// <returns>編碼</returns>
        public Int32 getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            SqlConnection myConnection = new SqlConnection(tmpConnectionTxt);
            SqlTransaction myTrans = null;

            // The connection must be open before BeginTransaction can be called on it.
            myConnection.Open();
            Int32 intReturn_No = 0;

            //開啟交易
            myTrans = myConnection.BeginTransaction();

            try
            {
                // The result goes through ToString and Int32.Parse, so a non-numeric or
                // out-of-range value throws here and the commit is skipped.
                intReturn_No = Int32.Parse(MsDbFun.GetDbTableYearInc("actWay",
                                                                     "acwYear", tmpDefault_Year,
                                                                     "acwNo", 1, false,
                                                                     ref myConnection, ref myTrans).ToString());

                myTrans.Commit();
                return intReturn_No;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; the finally block still
                // closes the connection.
                throw;
            }
            finally
            {
                //不管如何，都會執行 ，關閉連線
                myConnection.Close();
            }
        }

    }
}
