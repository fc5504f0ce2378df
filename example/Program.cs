/*
 * Runs a demonstration against the database named by the first argument. It registers the
 * SqlClient factory under the provider name, draws two system numbers for 2026, inserts a row and
 * reads it back by its five keys, maps it to the DTO, and then deletes it through the service.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using AutoMapper;
using tsbInspectT.Biz;
using tsbInspectT.Domain;
using tsbInspectT.Domain.DTOs;
using tsbInspectT.Interface.AutoMapperProfile;
using tsbInspectT.Repository;

// dotnet run --project example CONNECTION_STRING
string cs = args[0], provider = "System.Data.SqlClient";
DbProviderFactories.RegisterFactory(provider, SqlClientFactory.Instance);
var b = new tsbInspectTBase01();
// The two calls run left to right, so the second number is drawn after the first.
Console.WriteLine($"Numbers for 2026: {b.getSystemNo(2026, cs)}, {b.getSystemNo(2026, cs)}");
using var r = new tsbInspectRepository(cs, provider);
r.Insert(new tsbInspect { tsbYear = 2026, tsbApplyNo = 1, tsbApplySeq = 2, tsbDecideNo = 3, tsbDecideSeq = 4, tsbPayeeName = "Payee", tsbMoney = 100.5m });
var e = r.Get(new { tsbYear = 2026, tsbApplyNo = 1, tsbApplySeq = 2, tsbDecideNo = 3, tsbDecideSeq = 4 })[0];
Console.WriteLine($"Found: {e.tsbPayeeName} {e.tsbMoney}");
Mapper.AddProfile(new tsbInspectProfile());
var d = Mapper.Map<tsbInspectDTO>(e);
Console.WriteLine($"DTO: {d.tsbYear}-{d.tsbApplyNo} {d.tsbPayeeName} {d.tsbMoney}");
// The service takes its keys in the order decide seq, apply no, year, apply seq, decide no, so 4,
// 1, 2026, 2, 3 names the row inserted above.
Console.WriteLine("Deleted: " + new tsbInspectService(cs, provider).DeleteDataByKeys(4, 1, 2026, 2, 3));
