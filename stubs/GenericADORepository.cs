// Stand-in for the maker's Core.Repository: runs a subclass's SQL text through an ADO.NET provider.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace Core.Repository
{
    public abstract class GenericADORepository<T> where T : new()
    {
        private readonly string _ConnectionString;
        private readonly DbProviderFactory _Factory;

        protected GenericADORepository(string pConnectionString, string pProviderName)
        {
            _ConnectionString = pConnectionString;
            _Factory = DbProviderFactories.GetFactory(pProviderName);
        }

        protected abstract string SelectSQL();
        protected abstract string SelectAnySQL(string pSELECT, string pWHERE, string pORDER);
        protected abstract string InsertSQL();
        protected abstract string DeleteSQL(string pWHERE);
        protected abstract string UpdateSQL(string pSET, string pWHERE);

        // Each public property of pParams goes as @Name, null as DBNull.
        public List<T> Get(object pParams) => Query(SelectSQL(), pParams);
        public List<T> GetAny(string pSELECT, string pWHERE, string pORDER, object pParams = null) =>
            Query(SelectAnySQL(pSELECT, pWHERE, pORDER), pParams);
        public int Insert(T pEntity) => Execute(InsertSQL(), pEntity);
        public int Update(object pParams, string pSET = null, string pWHERE = null) => Execute(UpdateSQL(pSET, pWHERE), pParams);
        public int Delete(object pParams, string pWHERE = null) => Execute(DeleteSQL(pWHERE), pParams);
        public void Dispose() { }

        private int Execute(string pSQL, object pParams)
        {
            using var c = Command(pSQL, pParams);
            using (c.Connection) return c.ExecuteNonQuery();
        }

        private List<T> Query(string pSQL, object pParams)
        {
            using var c = Command(pSQL, pParams);
            using var lConnection = c.Connection;
            using var r = c.ExecuteReader();
            var lList = new List<T>();
            while (r.Read())
            {
                var e = new T();
                for (int i = 0; i < r.FieldCount; i++)
                    if (typeof(T).GetProperty(r.GetName(i)) is { } p && !r.IsDBNull(i))
                        p.SetValue(e, Convert.ChangeType(r.GetValue(i),
                            Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType, CultureInfo.InvariantCulture));
                lList.Add(e);
            }
            return lList;
        }

        private DbCommand Command(string pSQL, object pParams)
        {
            var lConnection = _Factory.CreateConnection();
            lConnection.ConnectionString = _ConnectionString;
            lConnection.Open();
            var c = lConnection.CreateCommand();
            c.CommandText = pSQL;
            foreach (var p in pParams?.GetType().GetProperties() ?? [])
            {
                var d = c.CreateParameter();
                d.ParameterName = "@" + p.Name;
                d.Value = p.GetValue(pParams) ?? DBNull.Value;
                c.Parameters.Add(d);
            }
            return c;
        }
    }
}
