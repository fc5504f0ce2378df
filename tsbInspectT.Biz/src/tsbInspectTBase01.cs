/*
 * Gets a system number by passing the year and connection text through to the data layer.
 */
using System.Web;
using System.Data.SqlClient;

namespace tsbInspectT.Biz
{
    public class tsbInspectTBase01
    {
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            // Builds a new data-layer object on each call and returns its result unchanged.
            return new tsbInspectT.DAT.tsbInspectT01().getSystemNo(tmpDefault_Year, tmpConnectionTxt);
        }
    }
}
