CREATE TABLE tsbInspect (
    tsbYear int NOT NULL, tsbApplyNo int NOT NULL, tsbApplySeq int NOT NULL, tsbDecideNo int NOT NULL, tsbDecideSeq int NOT NULL,
    tsbBgtKind nvarchar(10), tsbBgtYear int, tsbBgtMonth int, tsbPayeeNo nvarchar(20), tsbPayeeName nvarchar(100),
    tsbPlanCode nvarchar(20), tsbOutlayYear int, tsbOutlayCode nvarchar(20), tsbBgtSourceCode nvarchar(20),
    tsbAccKind nvarchar(10), tsbBizCode nvarchar(20), tsbMoney decimal(18, 2), tsbMoney1 decimal(18, 2),
    tsbAuditFlag nvarchar(1), tsbAuditDate datetime, tsbAuditUser nvarchar(20), tsbCreateDTime datetime,
    tsbCreateUser nvarchar(20), tsbModifyDTime datetime, tsbModifyUser nvarchar(20),
    PRIMARY KEY (tsbYear, tsbApplyNo, tsbApplySeq, tsbDecideNo, tsbDecideSeq)
);
