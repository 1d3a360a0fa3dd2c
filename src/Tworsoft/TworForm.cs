using System.Configuration;
using System.Data.Common;
using System.Windows.Forms;

namespace Tworsoft.Forms
{
    /// <summary>
    /// Base of the program's windows. It makes the database connection from the one connection
    /// string in App.config, through the provider that the string names, so the same windows run
    /// on SQL Server and on its stand-in.
    /// </summary>
    public class TworForm : Form
    {
        public const string NazwaPolaczenia = "Tworsoft";

        protected string _strFormName;
        protected DbConnection _sqlConn;

        public TworForm()
        {
            ConnectionStringSettings ustawienia = ConfigurationManager.ConnectionStrings[NazwaPolaczenia];
            _sqlConn = DbProviderFactories.GetFactory(ustawienia.ProviderName).CreateConnection();
            _sqlConn.ConnectionString = ustawienia.ConnectionString;
        }
    }
}
