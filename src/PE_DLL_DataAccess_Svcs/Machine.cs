/*
 * Holds one machine's name, as GetAllMachines takes it from table names.
 */
namespace RALMEDEX.Common.DataAccess.Services
{
    public class Machine
    {
        private string _MachineName;
        public string MachineName { get { return _MachineName; } set { _MachineName = value; } }
    }
}
