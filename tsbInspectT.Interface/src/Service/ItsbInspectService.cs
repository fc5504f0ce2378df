using tsbInspectT.Domain;
using tsbInspectT.Domain.DTOs;

namespace tsbInspectT.Interface.Service
{
    /// <summary>
    /// Deletion is keyed on all five values together, and every part of the key must be given
    /// because none has a default.
    /// </summary>
    public interface ItsbInspectService
    {
        /// <summary>
        /// 待檢查資料刪除
        /// </summary>
        /// <param name="ptsbDecideSeq">複檢序號</param>
        /// <param name="ptsbApplyNo">申請編號</param>
        /// <param name="ptsbYear">年度</param>
        /// <param name="ptsbApplySeq">產期期序</param>
        /// <param name="ptsbDecideNo">決議文號</param>
        int DeleteDataByKeys(int ptsbDecideSeq, int ptsbApplyNo, int ptsbYear, int ptsbApplySeq, int ptsbDecideNo);
    }
}
