/*
 * Holds one tsbInspect row, with each property named after its column. The DTO mapping copies the
 * values across by those names. The five int properties from tsbYear to tsbDecideSeq form the
 * row's key and cannot be null. All other columns are nullable, so a column that a query leaves
 * out stays null, as the partial select in the tests shows for tsbMoney.
 */
using System;

namespace tsbInspectT.Domain
{
    public class tsbInspect
    {
        public int tsbYear { get; set; }
        public int tsbApplyNo { get; set; }
        public int tsbApplySeq { get; set; }
        public int tsbDecideNo { get; set; }
        public int tsbDecideSeq { get; set; }
        public string tsbBgtKind { get; set; }
        public int? tsbBgtYear { get; set; }
        public int? tsbBgtMonth { get; set; }
        public string tsbPayeeNo { get; set; }
        public string tsbPayeeName { get; set; }
        public string tsbPlanCode { get; set; }
        public int? tsbOutlayYear { get; set; }
        public string tsbOutlayCode { get; set; }
        public string tsbBgtSourceCode { get; set; }
        public string tsbAccKind { get; set; }
        public string tsbBizCode { get; set; }
        public decimal? tsbMoney { get; set; }
        public decimal? tsbMoney1 { get; set; }
        public string tsbAuditFlag { get; set; }
        public DateTime? tsbAuditDate { get; set; }
        public string tsbAuditUser { get; set; }
        public DateTime? tsbCreateDTime { get; set; }
        public string tsbCreateUser { get; set; }
        public DateTime? tsbModifyDTime { get; set; }
        public string tsbModifyUser { get; set; }
    }
}
