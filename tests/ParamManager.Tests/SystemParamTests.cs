/*
 * Tests the system parameter screen (code MD_04_02) against the settings that ConfigManager keeps
 * in a file. The constructor deletes that file and clears ConfigManager's cached instance, so each
 * test starts with no stored keys. Restart repeats the clearing in the middle of a test so that
 * the next read comes from the file. Stored reads one key, and the tests compare it with what the
 * form shows. Log and backup settings are written by bt_Update and removed when they are unticked,
 * while the database fields are saved even though the restart question is declined.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonVariables;
using ConfigSupport;
using Entities.Commons;
using Entities.SystemInfoEntities;
using ParamManager.Functions.Forms;
using SupportLibrary.BackupData;
using SupportLibrary.Forms;
using Xunit;

namespace ParamManager.Tests
{
    public class SystemParamTests : ScreenTest
    {
        /// <summary>
        /// The constructor's message hook declines only this exact text, so it must match the
        /// form's wording character for character.
        /// </summary>
        const string RestartQuestion = "Bạn có muốn khởi động lại ứng dụng không ?";

        public SystemParamTests()
        {
            // Removing the file before clearing the instance makes the fresh configuration start
            // empty.
            File.Delete(ConfigManager.FilePath);
            Restart();
            // The restart question is always answered No: Application.Restart would end the test run.
            ExMessageBox.TestAnswer = text => { Messages.Add(text); return text == RestartQuestion ? DialogResult.No : Answer; };
        }

        /// <summary>Drops the settings held in memory, so they are read from the file again as after a restart.</summary>
        static void Restart()
        {
            // The private static field is found by name through reflection, so renaming it in
            // ConfigManager breaks every test here at construction.
            typeof(ConfigManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        static object Stored(string key)
        {
            // The tests expect null for a key that has been removed, as the Assert.Null checks
            // after unticking show.
            return ConfigManager.getConfiguration().getConfig(key);
        }

        static void Open(Action<Form> drive)
        {
            Open<SystemParamManagerForm>("MD_04_02", drive);
        }

        static void Check(Form form, string box, bool value)
        {
            Get<CheckBox>(form, box).Checked = value;
        }

        [Fact]
        public void ClinicIsShownReadOnlyAndTheLogSettingIsSavedAndShownAgain()
        {
            Open(form =>
            {
                // The four clinic boxes must match the clinic info in the order Name, Address,
                // Phone, Fax, be read-only, and leave bt_Update hidden until something changes.
                ClinicInfoEntity clinic = EnvironmentVars.getClinicInfo();
                Assert.Equal(new[] { clinic.ClinicName, clinic.Address, clinic.PhoneNumber, clinic.Fax },
                    new[] { "Name", "Address", "Phone", "Fax" }.Select(f => Get<TextBox>(form, "txt_Clinic_" + f).Text));
                Assert.True(Get<TextBox>(form, "txt_Clinic_Name").ReadOnly);
                Assert.False(Get<Button>(form, "bt_Update").Visible);

                // Ticking the log checkbox makes Update available; after Update, bt_Ok appears,
                // and Ok hides the form.
                Check(form, "chkLog", true);
                Click(form, "bt_Update");
                Assert.True(Get<Button>(form, "bt_Ok").Visible);
                Click(form, "bt_Ok");
                Assert.False(form.Visible);
            });
            // The log flag is stored as the string "1", and unticking it removes the key entirely
            // instead of storing another value.
            Assert.Equal("1", ((WarrantyLogInfo)Stored("WARRANTY_LOG_INFO")).isWarrantyLog);
            Open(form =>
            {
                Assert.True(Get<CheckBox>(form, "chkLog").Checked);
                Check(form, "chkLog", false);
                Click(form, "bt_Update");
            });
            Assert.Null(Stored("WARRANTY_LOG_INFO"));
        }

        [Fact]
        public void BackupScheduleIsSavedShownAfterARestartAndTurnedOff()
        {
            // The expected folder is "Backup" beside the executable. existed records whether the
            // test must delete it afterwards so that no new folder is left behind.
            string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Backup");
            bool existed = Directory.Exists(folder);
            try
            {
                Open(form =>
                {
                    Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    Check(form, "checkBox_Backup", true);
                    Assert.True(Get<Button>(form, "bt_Update").Visible);
                    // Drive clicks bt_BackupDir and, in the dialog that opens, presses the button
                    // whose text is OK.
                    Drive<Form>(() => Click(form, "bt_BackupDir"), dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
                    Assert.Equal(folder, Get<TextBox>(form, "txt_Dir").Text);
                    Get<ComboBox>(form, "cbb_Days").SelectedItem = "7";
                    // 02:30 today is stored as Hour 2 and Minute 30 and shown again as "02:30".
                    Get<DateTimePicker>(form, "dtp_Time").Value = DateTime.Today.AddHours(2).AddMinutes(30);
                    Click(form, "bt_Update");
                });
                Assert.True(Directory.Exists(folder));
                var saved = (BackupInfo)Stored("BACKUP_INFO");
                // DaySwap holds the integer 7 parsed from the combo text "7".
                Assert.Equal(new object[] { folder, 7, 2, 30 }, new object[] { saved.Dir, saved.DaySwap, saved.Hour, saved.Minute });
                Assert.True(BackupManager.getBackupManager().IsEnabled);

                // Clearing the instance after saving shows that the schedule is read back from the
                // file.
                Restart();
                Open(form =>
                {
                    Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    Assert.True(Get<CheckBox>(form, "checkBox_Backup").Checked);
                    Assert.Equal("7", Get<ComboBox>(form, "cbb_Days").Text);
                    Assert.Equal("02:30", Get<DateTimePicker>(form, "dtp_Time").Value.ToString("HH:mm"));
                    Assert.Equal(folder, Get<TextBox>(form, "txt_Dir").Text);
                    Check(form, "checkBox_Backup", false);
                    Click(form, "bt_Update");
                });
                Assert.Null(Stored("BACKUP_INFO"));
            }
            finally
            {
                // Only a folder that this test created is removed.
                if (!existed && Directory.Exists(folder)) Directory.Delete(folder);
            }
        }

        [Fact]
        public void BackupWithNoFolderStopsTheUpdateAndCancelReloads()
        {
            Open(form =>
            {
                // The folder shown at first is kept so the test can check that Cancel restores it.
                string folder = Get<TextBox>(form, "txt_Dir").Text;
                Check(form, "chkLog", true);
                Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Check(form, "checkBox_Backup", true);
                Type(form, "txt_Dir", "");
                Click(form, "bt_Update");
                // With backup on and no folder, Update stops before writing anything, not even the
                // log flag ticked in the same edit.
                Assert.Equal("Hãy chọn đường dẫn thư mục lưu dữ liệu backup!", Messages.Last());
                Assert.Null(Stored("WARRANTY_LOG_INFO"));
                Assert.Null(Stored("BACKUP_INFO"));

                // Cancel reloads the stored settings, which undoes both ticks and the cleared
                // folder.
                Click(form, "bt_Cancel");
                Assert.False(Get<CheckBox>(form, "checkBox_Backup").Checked);
                Assert.False(Get<CheckBox>(form, "chkLog").Checked);
                Assert.Equal(folder, Get<TextBox>(form, "txt_Dir").Text);
                Assert.True(Get<Button>(form, "bt_Ok").Visible);
            });
        }

        [Fact]
        public void DatabaseFieldsAreSavedAndTheRestartIsDeclined()
        {
            // DB_INFO is saved to the file and the instance is then cleared, so the form reads the
            // seeded values from the file.
            ConfigManager.getConfiguration().AddConfig("DB_INFO", new DBInfoEntity { Server = "srv1", Database = "nhakhoa", UserName = "sa", Password = "x" });
            ConfigManager.getConfiguration().Save();
            Restart();
            Open(form =>
            {
                Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Assert.Equal("srv1", Get<TextBox>(form, "txt_Server").Text);
                Assert.False(Get<Button>(form, "bt_Update").Visible);
                Type(form, "txt_Server", "srv2");
                Click(form, "bt_Update");
                // The restart question must be the only message; the hook answers No, so the form
                // stays open with bt_Ok shown.
                Assert.Equal(RestartQuestion, Messages.Single());
                Assert.True(form.Visible);
                Assert.True(Get<Button>(form, "bt_Ok").Visible);
            });
            Restart();
            // The new server survives the declined restart, and the fields left untouched, such as
            // Database, keep their seeded values.
            Open(form => Assert.Equal("srv2", Get<TextBox>(form, "txt_Server").Text));
            Assert.Equal("nhakhoa", ((DBInfoEntity)Stored("DB_INFO")).Database);
        }
    }
}
