/*
 * Deletes tsbInspect rows by their five keys. Each call opens a new repository from the stored
 * connection string and provider name and disposes of it afterwards.
 */
using tsbInspectT.Interface.Service;
using tsbInspectT.Repository;

namespace tsbInspectT.Biz
{
    public class tsbInspectService : ItsbInspectService
    {
        private readonly string _ConnectionString, _ProviderName;

        public tsbInspectService(string pConnectionString, string pProviderName)
        {
            _ConnectionString = pConnectionString;
            _ProviderName = pProviderName;
        }

        public int DeleteDataByKeys(int ptsbDecideSeq, int ptsbApplyNo, int ptsbYear, int ptsbApplySeq, int ptsbDecideNo)
        {
            using var lRepository = new tsbInspectRepository(_ConnectionString, _ProviderName);
            // The parameters are bound by property name rather than by argument position, so the
            // unusual argument order does not matter here.
            return lRepository.Delete(new { tsbDecideSeq = ptsbDecideSeq, tsbApplyNo = ptsbApplyNo, tsbYear = ptsbYear, tsbApplySeq = ptsbApplySeq, tsbDecideNo = ptsbDecideNo });
        }
    }
}
