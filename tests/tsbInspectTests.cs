/*
 * Integration tests that drive the AutoMapper profile, the system-number generator, the repository
 * and the delete service against a SQL Server endpoint through the SqlClient provider. Each test
 * uses its own years, which keeps its lookups by year apart from rows written by the other tests.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using AutoMapper;
using tsbInspectT.Biz;
using tsbInspectT.Domain;
using tsbInspectT.Domain.DTOs;
using tsbInspectT.Interface.AutoMapperProfile;
using tsbInspectT.Repository;
using Xunit;

// Needs stubs/sqlserver.py on port 14330: test.sh starts it.
public class tsbInspectTests
{
    const string Cs = "Server=127.0.0.1,14330;User ID=sa;Password=x;Encrypt=false;Pooling=false", Provider = "System.Data.SqlClient";
    static readonly DateTime Audit = new(2026, 12, 13, 9, 30, 0);

    /// <summary>
    /// A static constructor registers the provider once, before any test builds a repository or
    /// service from its name.
    /// </summary>
    static tsbInspectTests() => DbProviderFactories.RegisterFactory(Provider, SqlClientFactory.Instance);

    static tsbInspect Entry(int pYear, int pApplyNo) => new()
    {
        tsbYear = pYear, tsbApplyNo = pApplyNo, tsbApplySeq = 4, tsbDecideNo = 2, tsbDecideSeq = 3,
        tsbPayeeName = "A" + pApplyNo, tsbMoney = 12.5m, tsbAuditDate = Audit
    };

    /// <summary>
    /// The other three keys go as null, and the tests expect such a lookup to match rows whatever
    /// those keys hold; name feeds only the extra Delete filter.
    /// </summary>
    static object Keys(object pYear, object pApplyNo, object pName = null) =>
        new { tsbYear = pYear, tsbApplyNo = pApplyNo, tsbApplySeq = (object)null, tsbDecideNo = (object)null, tsbDecideSeq = (object)null, name = pName };

    [Fact]
    public void ProfileMapsBothWays()
    {
        Mapper.AddProfile(new tsbInspectProfile());
        var e = Mapper.Map<tsbInspect>(Mapper.Map<tsbInspectDTO>(Entry(2026, 1)));
        Assert.Equal((2026, 3, "A1", 12.5m, Audit), (e.tsbYear, e.tsbDecideSeq, e.tsbPayeeName, e.tsbMoney, e.tsbAuditDate));
    }

    [Fact]
    public void SystemNoCountsOnPerYear()
    {
        var b = new tsbInspectTBase01();
        int n = b.getSystemNo(2030, Cs);
        // Drawing twice for one year gives n and then n + 1, and a year not drawn before starts at
        // 1.
        Assert.Equal(n + 1, b.getSystemNo(2030, Cs));
        Assert.Equal(1, b.getSystemNo(2031, Cs));
    }

    [Fact]
    public void RepositoryFindsChangesAndRemoves()
    {
        using var r = new tsbInspectRepository(Cs, Provider);
        Assert.Equal(1, r.Insert(Entry(2040, 1)));
        r.Insert(Entry(2040, 2));
        // A second insert with the same five keys is expected to fail in the database.
        Assert.Throws<SqlException>(() => r.Insert(Entry(2040, 2)));

        var e = r.Get(Keys(2040, 2)).Single();
        Assert.Equal(("A2", 12.5m, Audit), (e.tsbPayeeName, e.tsbMoney, e.tsbAuditDate));
        e.tsbPayeeName = "B";
        Assert.Equal(1, r.Update(e));
        Assert.Equal("B", r.Get(e).Single().tsbPayeeName);

        // Only two columns are selected, ordered by apply number descending, so the result is B
        // (apply no 2, renamed above) and then A1, and the unselected tsbMoney stays null.
        var l = r.GetAny("tsbApplyNo, tsbPayeeName", "A.tsbYear = @y", "A.tsbApplyNo DESC", new { y = 2040 });
        Assert.Equal(new[] { "B", "A1" }, l.Select(x => x.tsbPayeeName));
        Assert.Null(l[0].tsbMoney);

        // Year 2040 plus the name filter removes only the renamed row, leaving apply no 1.
        Assert.Equal(1, r.Delete(Keys(2040, null, "B"), "A.tsbPayeeName = @name"));
        Assert.Equal(1, r.Get(Keys(2040, null)).Single().tsbApplyNo);
    }

    [Fact]
    public void DeleteDataByKeysRemovesOneEntry()
    {
        using var r = new tsbInspectRepository(Cs, Provider);
        r.Insert(Entry(2050, 1));
        r.Insert(Entry(2050, 2));
        var s = new tsbInspectService(Cs, Provider);
        // The arguments 3, 1, 2050, 4, 2 match Entry(2050, 1), so the first call removes one row
        // and the repeat finds none.
        Assert.Equal(1, s.DeleteDataByKeys(3, 1, 2050, 4, 2));
        Assert.Equal(0, s.DeleteDataByKeys(3, 1, 2050, 4, 2));
        Assert.Equal(2, r.Get(Keys(2050, null)).Single().tsbApplyNo);
    }
}
