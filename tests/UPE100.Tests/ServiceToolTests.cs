/*
 * Tests the service tool form by calling its private load and save methods and reading its private
 * control fields through reflection. Each test sets controls, saves, and checks the values that
 * reach the ini files in the test's base directory, either by reading them with clsIniFile or by
 * opening a fresh form. The constructor backs up and removes those ini files so every test starts
 * with none. Dispose deletes what the test wrote and puts the backups back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FileIO;
using SysInfo;
using UPE100ServiceTool;
using Xunit;

namespace UPE100.Tests
{
    /// <summary>
    /// The service tool's settings tabs, driven through the form's own load and save methods.
    /// The form reads and writes the ini files beside the running assembly, as the tool does
    /// beside its exe; the files there before a test are put back after it.
    /// </summary>
    public class ServiceToolTests : IDisposable
    {
        /// <summary>
        /// Paths are built as Dir + name with no separator added, so this relies on the base
        /// directory string ending in one.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Only these four files are backed up and restored; a file the form writes that is not
        /// listed here would stay behind after a test.
        /// </summary>
        private static readonly string[] IniFiles = { "UPE100.ini", "Payment.ini", "TMS.ini", "Reader.ini" };

        public ServiceToolTests()
        {
            foreach (string f in IniFiles)
            {
                // The copy overwrites, so a .bak left by an interrupted earlier run does not make
                // it throw. The delete that follows runs even when the file is absent, because
                // File.Delete does nothing for a missing file.
                if (File.Exists(Dir + f)) File.Copy(Dir + f, Dir + f + ".bak", true);
                File.Delete(Dir + f);
            }
        }

        public void Dispose()
        {
            foreach (string f in IniFiles)
            {
                // The test's file has to go first, because File.Move throws when the target
                // already exists. With no backup the file is simply left deleted.
                File.Delete(Dir + f);
                if (File.Exists(Dir + f + ".bak")) File.Move(Dir + f + ".bak", Dir + f);
            }
        }

        // The form's Load without its service status check (no Windows service control here).
        private static FrmMian Open()
        {
            var form = new FrmMian();
            // Runs the four loaders on a fresh form, so its controls show whatever the ini files
            // currently hold.
            Call(form, "LoadSYLEDOR680Para");
            Call(form, "LoadPara");
            Call(form, "LoadPara_TMS");
            Call(form, "LoadPara_Reader");
            return form;
        }

        private static void Call(FrmMian form, string method, params object[] args)
        {
            // Only non-public instance methods are found. A wrong name makes GetMethod return
            // null, so Invoke throws. An exception inside the method arrives wrapped in a
            // TargetInvocationException.
            typeof(FrmMian).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static T Ctl<T>(FrmMian form, string name)
        {
            // Reads the private control field of that name and casts it. A wrong name or type
            // fails here, not in the assert.
            return (T)typeof(FrmMian).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void SystemTabSaveIsReadBackByTheServiceAsTheChosenReaderAndPayment()
        {
            using (FrmMian form = Open())
            {
                ComboBox reader = Ctl<ComboBox>(form, "Cbo_CardReader");
                ComboBox payment = Ctl<ComboBox>(form, "Cbo_Payment");
                // IndexOf returns -1 for an item that is not in the list, which leaves nothing
                // selected.
                reader.SelectedIndex = reader.Items.IndexOf("A10P");
                payment.SelectedIndex = payment.Items.IndexOf("FirstData");
                Call(form, "SavePara");
            }

            // As the service's start reads them (028 UPE100Service.cs).
            var ini = new clsIniFile(Dir + "UPE100.ini", true);
            // The defaults passed differ from the expected values, so a missing key fails the
            // assert and cannot pass by chance.
            Assert.Equal(eCardReaderType.A10P, (eCardReaderType)ini.ReadInt("ServerPara", "CardReaderType", (int)eCardReaderType.MCH200));
            Assert.Equal(ePaymentType.FirstData, (ePaymentType)ini.ReadInt("ServerPara", "PaymentType", (int)ePaymentType.SYLEDOR));
        }

        [Fact]
        public void PendingTmsAndReaderTabsSaveWhatTheyShowAndLoadItBack()
        {
            using (FrmMian form = Open())
            {
                Ctl<CheckBox>(form, "Chk_EnablePending").Checked = true;
                Ctl<NumericUpDown>(form, "Num_PendingCnt").Value = 7;
                Ctl<NumericUpDown>(form, "Num_PendingAmt").Value = 25;
                // The click handler takes (sender, e); null and EventArgs.Empty fill those two
                // arguments.
                Call(form, "Btn_Pending_Save_Click", null, EventArgs.Empty);

                Ctl<TextBox>(form, "Txt_TMS_IP").Text = "127.0.0.1";
                Ctl<NumericUpDown>(form, "Num_TMS_Port").Value = 6060;
                Ctl<TextBox>(form, "Txt_TMS_TerminalID").Text = "T0001";
                Call(form, "SavePara_TMS");

                Ctl<RadioButton>(form, "RBtn_bbParam_Test_mch200").Checked = true;
                Ctl<TextBox>(form, "Txt_bbParamFile_mch200").Text = "mch.dat";
                Call(form, "SavePara_Reader");
            }

            // A second form loads only from the files, so these asserts prove a round trip through
            // disk, not the first form's controls.
            using (FrmMian form = Open())
            {
                Assert.True(Ctl<CheckBox>(form, "Chk_EnablePending").Checked);
                Assert.Equal(7, Ctl<NumericUpDown>(form, "Num_PendingCnt").Value);
                Assert.Equal(25, Ctl<NumericUpDown>(form, "Num_PendingAmt").Value);
                Assert.Equal("127.0.0.1", Ctl<TextBox>(form, "Txt_TMS_IP").Text);
                Assert.Equal(6060, Ctl<NumericUpDown>(form, "Num_TMS_Port").Value);
                Assert.Equal("T0001", Ctl<TextBox>(form, "Txt_TMS_TerminalID").Text);
                Assert.True(Ctl<RadioButton>(form, "RBtn_bbParam_Test_mch200").Checked);
                Assert.Equal("mch.dat", Ctl<TextBox>(form, "Txt_bbParamFile_mch200").Text);
            }
        }

        [Fact]
        public void FirstDataSettingsGoToTheSectionOfTheMerchantModeAndLoadBack()
        {
            using (FrmMian form = Open())
            {
                // The enum values are used as combo indexes, so this relies on the item order
                // matching the enum order.
                Ctl<ComboBox>(form, "Cbo_Payment").SelectedIndex = (int)ePaymentType.FirstData;
                Ctl<ComboBox>(form, "Cbo_MerchantMode").SelectedIndex = (int)eMerchantMode.Restaurant;
                Ctl<ComboBox>(form, "Cbo_SettlementMethod").SelectedIndex = 1;
                Ctl<TextBox>(form, "Txt_TID").Text = "123";
                Call(form, "SavePara");
            }

            var ini = new clsIniFile(Dir + "Payment.ini", true);
            // "123" typed into Txt_TID is saved as "00000123", and it goes only into the
            // Restaurant section. The Retail section stays empty.
            Assert.Equal("00000123", ini.ReadString("FirstData_Restaurant", "TermID", ""));
            Assert.Equal("", ini.ReadString("FirstData_Retail", "TermID", ""));
            // Settlement index 1 is stored as eSettlementMethod.Authorization in the shared
            // FirstData_Main section.
            Assert.Equal((int)eSettlementMethod.Authorization, ini.ReadInt("FirstData_Main", "SettlementMethod", 0));

            using (FrmMian form = Open())
            {
                Assert.Equal((int)eMerchantMode.Restaurant, Ctl<ComboBox>(form, "Cbo_MerchantMode").SelectedIndex);
                Assert.Equal(1, Ctl<ComboBox>(form, "Cbo_SettlementMethod").SelectedIndex);
                Assert.Equal("00000123", Ctl<TextBox>(form, "Txt_TID").Text);
            }
        }
    }
}
