/*
 * Installs the process as an automatically started service under the LocalSystem account.
 */
using System.Configuration.Install;
using System.ComponentModel;

namespace UPE100Service
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
