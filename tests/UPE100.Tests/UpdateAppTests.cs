/*
 * Tests the update app end to end under Mono. The constructor makes a per-test temp root holding a
 * self-signed test certificate, its private key and an SPC. Update builds app, src and dst
 * folders, signs copies of the library into src, and writes plain-text old files into dst. It then
 * runs the update app with XDG_CONFIG_HOME pointing at a config folder whose trust store holds the
 * test certificate. Each test checks the result file, logs, backup and dst contents, and Dispose
 * deletes the whole root.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace UPE100.Tests
{
    // 030 update app and the Authenticode check it rests on. Test files are signed with a test
    // certificate made here by Mono's makecert, cert2spc and signcode.
    public class UpdateAppTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own root and its own
        /// certificate.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "vupe-update-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This assembly is the payload for both signed files; it stands in for the library and for
        /// the service.
        /// </summary>
        private readonly string libPath = typeof(UPE_FileIO.DigitSignature).Assembly.Location;

        public UpdateAppTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "cert"));
            // -r makes the certificate self-signed and -sv writes its private key to t.pvk. All of
            // these run in the cert folder, so the relative names land there.
            Run("makecert", "-n \"CN=VUPE Update Test\" -r -sv t.pvk t.cer", Path.Combine(root, "cert"));
            Run("cert2spc", "t.cer t.spc", Path.Combine(root, "cert"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs the update app as TMS starts it on a new library and service, both signed by a
        /// signer the run trusts; the service is changed after signing when asked, and -R (restart
        /// only) is added last when asked. Returns the app folder.
        /// </summary>
        private string Update(bool ChangeServiceAfterSigning, bool RestartOnly = false)
        {
            string app = Dir("app"), src = Dir("src"), dst = Dir("dst");
            // The trust store sits under the cfg folder that XDG_CONFIG_HOME points to below.
            // Copying t.cer here is what makes the signer trusted for this run only.
            string trust = Dir("cfg/.mono/certs/Trust");
            File.Copy(Path.Combine(root, "cert", "t.cer"), Path.Combine(trust, "t.cer"));
            File.Copy(typeof(UPE100UpdateApp.FrmMain).Assembly.Location, Path.Combine(app, "V-UPE_UpdateApp.exe"));
            File.Copy(libPath, Path.Combine(app, "UPE100.Library.dll"));

            Sign(libPath, Path.Combine(src, "UPE100.Library.dll"));
            Sign(libPath, Path.Combine(src, "V-UPE_Service.exe"));
            if (ChangeServiceAfterSigning)
            {
                byte[] bytes = File.ReadAllBytes(Path.Combine(src, "V-UPE_Service.exe"));
                // Flips every bit of the middle byte, for example byte 500 of a 1000-byte file.
                // This makes the content differ from what was signed.
                bytes[bytes.Length / 2] ^= 0xFF;
                File.WriteAllBytes(Path.Combine(src, "V-UPE_Service.exe"), bytes);
            }
            // Plain-text contents let the later asserts tell the old files from the new ones.
            File.WriteAllText(Path.Combine(dst, "UPE100.Library.dll"), "old library");
            File.WriteAllText(Path.Combine(dst, "V-UPE_Service.exe"), "old service");

            // The arguments go in this order: -U, -A Service, -S source, -D destination. When
            // asked, -R is added as the very last argument.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "V-UPE_UpdateApp.exe") + "\" -U -A Service -S \"" + src + "\" -D \"" + dst + "\"" + (RestartOnly ? " -R" : ""));
            psi.UseShellExecute = false;
            // MONO_IOMAP=all makes Mono ignore path case and separator differences.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(root, "cfg");
            using (Process p = Process.Start(psi))
            {
                // WaitForExit returns false when the app is still running after two minutes, which
                // fails the test.
                Assert.True(p.WaitForExit(120000));
            }
            if (RestartOnly)
            {
                return app;
            }
            // Single fails unless the app made exactly one Backup_ folder, and that folder must
            // hold the old service.
            string backup = Directory.GetDirectories(dst, "Backup_*").Single();
            Assert.Equal("old service", File.ReadAllText(Path.Combine(backup, "V-UPE_Service.exe")));
            return app;
        }

        [Fact]
        public void SignedFilesReplaceTheOldOnesAfterABackup()
        {
            string app = Update(false);

            // The app reports its outcome in vupeupdateres.txt inside its own folder.
            Assert.Equal("updatestatustext=Update Success!!", File.ReadAllText(Path.Combine(app, "vupeupdateres.txt")).Trim());
            Assert.Equal(File.ReadAllBytes(Path.Combine(root, "src", "V-UPE_Service.exe")), File.ReadAllBytes(Path.Combine(root, "dst", "V-UPE_Service.exe")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(root, "src", "UPE100.Library.dll")), File.ReadAllBytes(Path.Combine(root, "dst", "UPE100.Library.dll")));
        }

        // A file changed after it was signed fails the check: nothing is replaced.
        [Fact]
        public void FileChangedAfterSigningIsRefusedAndTheOldFilesStay()
        {
            string app = Update(true);

            Assert.Equal("updatestatustext=Update Fail!!", File.ReadAllText(Path.Combine(app, "vupeupdateres.txt")).Trim());
            // A failed update also marks VER.ini with VER=NOTCOMPLETE.
            Assert.Contains("VER=NOTCOMPLETE", File.ReadAllText(Path.Combine(app, "VER.ini")));
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(app, "AppUpdateLog")).Single());
            Assert.Contains("Fail ( V-UPE_Service.exe ) The file was changed after it was signed", log);
            // Only the changed service is reported; the library, signed and left unchanged, still
            // passes the check.
            Assert.DoesNotContain("Fail ( UPE100.Library.dll )", log);
            Assert.Equal("old library", File.ReadAllText(Path.Combine(root, "dst", "UPE100.Library.dll")));
            Assert.Equal("old service", File.ReadAllText(Path.Combine(root, "dst", "V-UPE_Service.exe")));
        }

        // A restart-only run replaces nothing, also with -R as the last argument.
        [Fact]
        public void RestartOnlyLeavesTheOldFiles()
        {
            string app = Update(false, true);

            // A restart-only run leaves exactly one *_RebootOnly.Log.
            Assert.Single(Directory.GetFiles(Path.Combine(app, "AppUpdateLog"), "*_RebootOnly.Log"));
            Assert.Equal("old library", File.ReadAllText(Path.Combine(root, "dst", "UPE100.Library.dll")));
            Assert.Equal("old service", File.ReadAllText(Path.Combine(root, "dst", "V-UPE_Service.exe")));
        }

        private string Dir(string name)
        {
            // CreateDirectory also makes missing parents, as for cfg/.mono/certs/Trust, and
            // returns the folder when it already exists.
            return Directory.CreateDirectory(Path.Combine(root, name)).FullName;
        }

        private void Sign(string from, string to)
        {
            File.Copy(from, to);
            string cert = Path.Combine(root, "cert");
            Run("signcode", "-spc \"" + Path.Combine(cert, "t.spc") + "\" -v \"" + Path.Combine(cert, "t.pvk") + "\" -a sha256 \"" + to + "\"", cert);
            // Removes any .bak beside the signed file, so src holds only the files to install.
            // File.Delete does nothing when there is none.
            File.Delete(to + ".bak");
        }

        private static void Run(string tool, string args, string dir)
        {
            var psi = new ProcessStartInfo(tool, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // A non-zero exit fails the test with the tool's output in the message.
                Assert.True(p.ExitCode == 0, tool + ": " + output);
            }
        }
    }
}
