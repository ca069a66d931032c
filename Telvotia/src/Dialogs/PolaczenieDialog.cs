using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace Telvotia.Dialogs
{
    /// <summary>
    /// Chooses the database connection: an installed ADO.NET provider and its connection string.
    /// </summary>
    public partial class PolaczenieDialog : Form
    {
        public PolaczenieDialog()
        {
            InitializeComponent();
            foreach (DataRow row in DbProviderFactories.GetFactoryClasses().Rows)
                cbProvider.Items.Add(row["InvariantName"]);
        }

        public string Provider { get { return (string)cbProvider.SelectedItem; } }

        public string ConnectionString { get { return txtConnectionString.Text; } }
    }
}
