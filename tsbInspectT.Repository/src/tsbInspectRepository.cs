/*
 * Supplies the SQL text for reading, inserting, deleting and updating rows of the tsbInspect table
 * through overrides of the generic ADO repository base. Select, delete and update filter on the
 * same five key columns (tsbDecideSeq, tsbApplyNo, tsbYear, tsbApplySeq, tsbDecideNo), each of
 * which is skipped when its parameter is NULL. The three statements that take caller fragments
 * pass them, with the base text, to a MyLibrary extension method.
 */
using System;
using tsbInspectT.Domain;
using Core.Repository;
using tsbInspectT.Interface;
using MyLibrary;
using System.Data.SqlClient;

namespace tsbInspectT.Repository
{
    public class tsbInspectRepository : GenericADORepository<tsbInspect>, IDisposable
    {
        // 建構式
        public tsbInspectRepository(string pConnectionString, string pProviderName)
            : base(pConnectionString, pProviderName)
        {
        }
        /// <summary>
        /// Returns matching rows ordered by the five key columns, with TOP 100 PERCENT keeping the
        /// limit at all rows.
        /// </summary>
        protected override string SelectSQL()
        {
            // WHERE 1 = 1 lets every filter begin with AND. Each filter "(A.col = @col OR @col IS
            // NULL)" is true when its parameter is NULL, so only supplied keys narrow the result.
            // For example, with only @tsbYear set, the result is every row of that year.
            string lstrSQL = @"
SELECT TOP 100 PERCENT *
    FROM tsbInspect A
    WHERE 1 = 1
    --AND (A.bnkBankNo = @bnkBankNo OR @bnkBankNo IS NULL)
    --AND (A.bnksBankSubNo = @bnksBankSubNo OR @bnksBankSubNo IS NULL)
	  AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)
AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)
AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)

    ORDER BY  A.tsbDecideSeq ,A.tsbApplyNo ,A.tsbYear ,A.tsbApplySeq ,A.tsbDecideNo    --A.bnkBankNo, A.bnksBankSubNo
";
            return lstrSQL;
        }

        /// <summary>
        /// Takes caller-built select, where and order fragments in place of the fixed key filters.
        /// </summary>
        protected override string SelectAnySQL(string pSELECT, string pWHERE, string pORDER)
        {
            // The base text has no key filters; any row narrowing must come from pWHERE.
            string lstrSQL = @"
SELECT TOP 100 PERCENT *
    FROM tsbInspect A
    WHERE 1 = 1
    ORDER BY  A.tsbDecideSeq ,A.tsbApplyNo ,A.tsbYear ,A.tsbApplySeq ,A.tsbDecideNo    ---A.bnkBankNo, A.bnksBankSubNo
";
            // SelectExtension receives the base SQL and the three fragments and produces the text
            // that is returned.
            return lstrSQL.SelectExtension(pSELECT, pWHERE, pORDER);
        }

        protected override string InsertSQL()
        {
            // Lists 25 columns and 25 parameters. They pair by position, so adding or reordering a
            // column means changing both lists the same way.
            string lstrSQL = @"
INSERT INTO tsbInspect
    (
	--  bnkBankNo, bnksBankSubNo, bnksBankSubName, bnksBankSubAlias, bnksToBankSubNo
    --, bnksToBankSubDate, bnksOldName, bnksMemo, bnksCreateDate, bnksStopFlag
    --, bnksStopDate
	  tsbYear,
tsbApplyNo,
tsbApplySeq,
tsbDecideNo,
tsbDecideSeq,
tsbBgtKind,
tsbBgtYear,
tsbBgtMonth,
tsbPayeeNo,
tsbPayeeName,
tsbPlanCode,
tsbOutlayYear,
tsbOutlayCode,
tsbBgtSourceCode,
tsbAccKind,
tsbBizCode,
tsbMoney,
tsbMoney1,
tsbAuditFlag,
tsbAuditDate,
tsbAuditUser,
tsbCreateDTime,
tsbCreateUser,
tsbModifyDTime,
tsbModifyUser

	)
VALUES
    (
	--@bnkBankNo, @bnksBankSubNo, @bnksBankSubName, @bnksBankSubAlias, @bnksToBankSubNo
    --, @bnksToBankSubDate, @bnksOldName, @bnksMemo, @bnksCreateDate, @bnksStopFlag
    --, @bnksStopDate
	 @tsbYear,
@tsbApplyNo,
@tsbApplySeq,
@tsbDecideNo,
@tsbDecideSeq,
@tsbBgtKind,
@tsbBgtYear,
@tsbBgtMonth,
@tsbPayeeNo,
@tsbPayeeName,
@tsbPlanCode,
@tsbOutlayYear,
@tsbOutlayCode,
@tsbBgtSourceCode,
@tsbAccKind,
@tsbBizCode,
@tsbMoney,
@tsbMoney1,
@tsbAuditFlag,
@tsbAuditDate,
@tsbAuditUser,
@tsbCreateDTime,
@tsbCreateUser,
@tsbModifyDTime,
@tsbModifyUser

	)
";
            return lstrSQL;
        }

        /// <summary>
        /// Uses the same optional key filters as SelectSQL, plus whatever DeleteSqlExtension does
        /// with pWHERE.
        /// </summary>
        protected override string DeleteSQL(string pWHERE)
        {
            // If all five key parameters are NULL, every predicate is true and every row matches.
            string lstrSQL = @"
DELETE A
    FROM tsbInspect A
    WHERE 1 = 1
    --AND (A.bnkBankNo = @bnkBankNo OR @bnkBankNo IS NULL)
    --AND (A.bnksBankSubNo = @bnksBankSubNo OR @bnksBankSubNo IS NULL)
	AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)
AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)
AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)

";
            return lstrSQL.DeleteSqlExtension( pWHERE);
        }

        /// <summary>
        /// Each parameter both sets its column and, for the five key columns, filters the rows. A
        /// key value given for the WHERE is therefore also written back into that column.
        /// </summary>
        protected override string UpdateSQL(string pSET, string pWHERE )
        {
            string lstrSQL = @"
UPDATE A
    SET 
	    -- bnkBankNo = @bnkBankNo
        --,bnksBankSubNo = @bnksBankSubNo
        --,bnksBankSubName = @bnksBankSubName
        --,bnksBankSubAlias = @bnksBankSubAlias
        --,bnksToBankSubNo = @bnksToBankSubNo
        --,bnksToBankSubDate = @bnksToBankSubDate
        --,bnksOldName = @bnksOldName
        --,bnksMemo = @bnksMemo
        --,bnksCreateDate = @bnksCreateDate
        --,bnksStopFlag = @bnksStopFlag
        --,bnksStopDate = @bnksStopDate
		tsbYear = @tsbYear,
tsbApplyNo = @tsbApplyNo,
tsbApplySeq = @tsbApplySeq,
tsbDecideNo = @tsbDecideNo,
tsbDecideSeq = @tsbDecideSeq,
tsbBgtKind = @tsbBgtKind,
tsbBgtYear = @tsbBgtYear,
tsbBgtMonth = @tsbBgtMonth,
tsbPayeeNo = @tsbPayeeNo,
tsbPayeeName = @tsbPayeeName,
tsbPlanCode = @tsbPlanCode,
tsbOutlayYear = @tsbOutlayYear,
tsbOutlayCode = @tsbOutlayCode,
tsbBgtSourceCode = @tsbBgtSourceCode,
tsbAccKind = @tsbAccKind,
tsbBizCode = @tsbBizCode,
tsbMoney = @tsbMoney,
tsbMoney1 = @tsbMoney1,
tsbAuditFlag = @tsbAuditFlag,
tsbAuditDate = @tsbAuditDate,
tsbAuditUser = @tsbAuditUser,
tsbCreateDTime = @tsbCreateDTime,
tsbCreateUser = @tsbCreateUser,
tsbModifyDTime = @tsbModifyDTime,
tsbModifyUser = @tsbModifyUser


    FROM tsbInspect A
    WHERE 1 = 1
    --AND (A.bnkBankNo = @bnkBankNo OR @bnkBankNo IS NULL)
    --AND (A.bnksBankSubNo = @bnksBankSubNo OR @bnksBankSubNo IS NULL)
	AND (A.tsbDecideSeq = @tsbDecideSeq OR @tsbDecideSeq IS NULL)
AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)
AND (A.tsbDecideNo = @tsbDecideNo OR @tsbDecideNo IS NULL)

";
            // The SET and WHERE fragments from the caller go to UpdateSqlExtension together with
            // the base statement.
            return lstrSQL.UpdateSqlExtension( pSET, pWHERE);
        }
    }
}
