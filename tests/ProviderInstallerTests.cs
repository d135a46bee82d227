/*
 * Registers the provider through its installer and checks the ProgId and CLSID keys under
 * HKEY_CLASSES_ROOT. It then uninstalls and checks that both keys are gone.
 */
using Microsoft.Win32;
using Xunit;

namespace CaoProv.Dummy.ControlBoard.Tests
{
    /// <summary>
    /// The installer registers and unregisters the provider.
    /// </summary>
    public class ProviderInstallerTests
    {
        /// <summary>
        /// This is the upper-case braced form in which the CLSID is written and looked up.
        /// </summary>
        const string Clsid = "{337B7676-342B-4A48-A412-284450916C55}";

        [Fact]
        public void Commit_RegistersProgIdAndUninstall_RemovesIt()
        {
            ProviderInstaller installer = new ProviderInstaller();
            // Commit is handed no saved state.
            installer.Commit(null);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("CaoProv.Dummy.Panel"))
            {
                Assert.Equal("Dummy Panel CAO Provider", key.GetValue(""));
                Assert.Equal(Clsid, key.OpenSubKey("CLSID").GetValue(""));
            }
            Assert.Equal("CaoProv.Dummy.Panel", Registry.ClassesRoot.OpenSubKey(@"CLSID\" + Clsid + @"\ProgId").GetValue(""));

            installer.Uninstall(null);
            // Uninstall removes the ProgId key and the whole CLSID key, not only their values.
            Assert.Null(Registry.ClassesRoot.OpenSubKey("CaoProv.Dummy.Panel"));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(@"CLSID\" + Clsid));
        }
    }
}
