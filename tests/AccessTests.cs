/*
 * Drives the input field, its protection modes and the access dialogs through the Hmi helper, then
 * checks the results in the static StaticFields settings and in the stored files. The constructor
 * resets the shared login before each test. Field stores ControlSettings under an id before it
 * creates a field with that id. StaticFields is shared by all tests, so several tests set back the
 * access settings, texts or password they change. Dialog tests register an OnDialog handler before
 * the click that opens the dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorlario.HoningHMI.Controls.AccessPermissions;
using Xunit;

namespace Dorlario.HoningHMI.Controls.Tests
{
    /// <summary>
    /// Input fields, their protection and the access settings. Each test starts logged out.
    /// </summary>
    public class AccessTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test and calls Dispose afterwards, so each test
        /// gets its own field.
        /// </summary>
        private readonly newTextBox field = new newTextBox();

        /// <summary>
        /// A wrong password ends any password login left by an earlier test, and Login(1) leaves
        /// only the lowest rights bit, so protected fields start locked.
        /// </summary>
        public AccessTests()
        {
            Hmi.PasswordLogin(this.field, "wrong");
            StaticFields.Login(1);
        }

        public void Dispose()
        {
            this.field.Dispose();
        }

        /// <summary>
        /// The settings go into the store before the field is built, so the new field with this id
        /// finds its limits 0 to 100, its protection and its rights; CreateControl gives it a
        /// handle without showing it.
        /// </summary>
        private static newTextBox Field(int id, eProtection protection, int rights = 1)
        {
            StaticFields.ControlSettings.Set(new ControlSettings { ID = id, Min = 0, Max = 100, Protected = protection, ProtectionRights = rights });
            newTextBox field = new newTextBox { ID = id };
            field.CreateControl();
            return field;
        }

        #region newTextBox
        [Fact]
        public void Field_TakesTypedNumbersWithinItsLimits()
        {
            // With two decimals, 2.5 shows as 2.50; the expected text uses ToString("F2") so it
            // matches the current culture's decimal separator.
            this.field.Nachkommastellen = 2;
            this.field.Min = 0;
            this.field.Max = 10;
            this.field.TextFeld = 2.5;
            Assert.Equal(2.5.ToString("F2"), this.field.Text);

            // Typed values are clamped: 12 above Max 10 becomes 10, -3 below Min 0 becomes 0, and
            // text that is no number ends up as 0.
            Hmi.Type(this.field, "12");
            Assert.Equal(10.0, (double)this.field.TextFeld);
            Assert.Equal(10.ToString("F2"), this.field.Text);
            Hmi.Type(this.field, "-3");
            Assert.Equal(0.0, (double)this.field.TextFeld);
            Hmi.Type(this.field, "abc");
            Assert.Equal(0.ToString("F2"), this.field.Text);

            this.field.Text = "";
            Assert.Equal(this.field.EmptyColor, this.field.BackColor);
            this.field.OnlyRead = true;
            Assert.True(this.field.ReadOnly);
        }

        [Fact]
        public void Field_LimitsChangeOnlyForTheAdminAndAreStored()
        {
            // The tolerances entry stays disabled when logged out and after the first password;
            // only the second password enables it.
            newTextBox stored = Field(21, eProtection.NotProtected);
            ToolStripMenuItem tolerances = Hmi.Item<ToolStripMenuItem>(stored.ContextMenuStrip, "toolStripTolerances");
            Assert.False(tolerances.Enabled);
            Hmi.PasswordLogin(stored, "mtx");
            Assert.False(tolerances.Enabled);
            Hmi.PasswordLogin(stored, "mtx2");
            Assert.True(tolerances.Enabled);

            // Entering 5 sets Max at once and writes it under id 21, which a fresh Load reads
            // back.
            Hmi.Enter(Hmi.Item<ToolStripTextBox>(stored.ContextMenuStrip, "txt_ChangeMaxValue"), "5");
            Assert.Equal(5, stored.Max);
            Assert.Equal(5, ControlSettingsCollection.Load().Query(21).Max);
        }
        #endregion

        #region Protection
        [Fact]
        public void Protection_SetFromTheMenuIsKeptAndOpensWithThePassword()
        {
            // The stored protection is checked only after the menu has been shown and closed, as
            // closing the menu is where the chosen entry is taken over.
            newTextBox first = Field(1, eProtection.NotProtected);
            Hmi.PasswordLogin(first, "mtx2");
            Hmi.Item<ToolStripComboBox>(first.ContextMenuStrip, "cb_Protected").SelectedItem = eProtection.PasswordProtected;
            first.ContextMenuStrip.Show(first, Point.Empty);
            first.ContextMenuStrip.Close();
            Hmi.PasswordLogin(first, "wrong");

            Assert.Equal(eProtection.PasswordProtected, ControlSettingsCollection.Load().Query(1).Protected);
            // A new field with id 1 takes the stored protection: it is read-only and has the back
            // colour expected for a password-protected field.
            newTextBox restarted = new newTextBox { ID = 1 };
            restarted.CreateControl();
            Assert.True(restarted.ReadOnly);
            Assert.Equal(Color.FromArgb(53, 58, 144), restarted.BackColor);

            // One password login opens every password-protected field, the new one and the first
            // alike.
            Hmi.PasswordLogin(restarted, "mtx");
            Assert.False(restarted.ReadOnly);
            Assert.False(first.ReadOnly);

            // with no users, closing the menu keeps the field's rights
            ProtectionLevel[] users = StaticFields.AccessSettings.ProtectionLevels.ToArray();
            // The users are put back before the assertion, so a failing assert does not leave the
            // shared list empty for later tests.
            StaticFields.AccessSettings.ProtectionLevels.Clear();
            newTextBox noUsers = Field(10, eProtection.UserProtected, 15);
            noUsers.ContextMenuStrip.Show(noUsers, Point.Empty);
            noUsers.ContextMenuStrip.Close();
            foreach (ProtectionLevel user in users)
                StaticFields.AccessSettings.ProtectionLevels.Add(user);
            Assert.Equal(15, ControlSettingsCollection.Load().Query(10).ProtectionRights);
        }

        [Fact]
        public void Protection_UserFieldOpensForRightsHoldingAllItsBits()
        {
            // Rights 4095 set the twelve low bits, and the field opens only for rights that hold
            // all of them. Rights 15 hold four bits and stay locked, even after a password login.
            newTextBox field = Field(2, eProtection.UserProtected, 4095);
            Assert.True(field.ReadOnly);
            Assert.Equal(Color.FromArgb(134, 137, 188), field.BackColor);
            StaticFields.Login(15);
            Assert.True(field.ReadOnly);
            StaticFields.Login(4095);
            Assert.False(field.ReadOnly);
            Hmi.PasswordLogin(field, "mtx2");
            StaticFields.Login(15);
            Assert.True(field.ReadOnly);
        }

        [Fact]
        public void Protection_SwitchedOffOrSpecialPermissionUnlocks()
        {
            newTextBox password = Field(3, eProtection.PasswordProtected);
            newTextBox user = Field(4, eProtection.UserProtected, 4095);

            // Turning password protection off opens only the password field, and turning user
            // management off opens only the user field.
            StaticFields.AccessSettings.PasswordProtectionEnabled = false;
            Assert.False(password.ReadOnly);
            Assert.True(user.ReadOnly);
            StaticFields.AccessSettings.PasswordProtectionEnabled = true;
            StaticFields.AccessSettings.UserManagementnEnabled = false;
            Assert.True(password.ReadOnly);
            Assert.False(user.ReadOnly);
            StaticFields.AccessSettings.UserManagementnEnabled = true;
            Assert.True(user.ReadOnly);

            // SpecialPermission opens both kinds even with rights 1; it is reset so later tests
            // see it off.
            StaticFields.AccessSettings.SpecialPermission = true;
            StaticFields.Login(1);
            Assert.False(password.ReadOnly);
            Assert.False(user.ReadOnly);
            StaticFields.AccessSettings.SpecialPermission = false;
        }

        [Fact]
        public void PasswordLogin_EndsAfterTheLogoutTime()
        {
            newTextBox field = Field(5, eProtection.PasswordProtected);
            // Time is set before the login because the countdown takes its length when the login
            // starts.
            StaticFields.AccessSettings.Time = 200;
            Hmi.PasswordLogin(field, "mtx");
            Assert.False(field.ReadOnly);

            // a field created during the login does not end it
            new newTextBox().Dispose();
            Assert.False(field.ReadOnly);

            // Pump(600) runs well past the 200 countdown. The long time is restored before the
            // assert, so a failure does not leave it short.
            Hmi.Pump(600);
            StaticFields.AccessSettings.Time = 300000;
            Assert.True(field.ReadOnly);
        }

        [Fact]
        public void PasswordLogin_ThroughAnotherFieldEndsTheEarlierCountdown()
        {
            // The first login starts a 200 countdown and the second a 300000 one. After 600 the
            // first field is still open, so the second login replaced the earlier countdown.
            newTextBox first = Field(8, eProtection.PasswordProtected);
            newTextBox second = Field(9, eProtection.PasswordProtected);
            StaticFields.AccessSettings.Time = 200;
            Hmi.PasswordLogin(first, "mtx");
            StaticFields.AccessSettings.Time = 300000;
            Hmi.PasswordLogin(second, "mtx");
            Hmi.Pump(600);
            Assert.False(first.ReadOnly);
        }
        #endregion

        #region Settings dialogs
        [Fact]
        public void AccessSettings_GeneralSettingsAndNewPasswordTakeEffect()
        {
            newTextBox field = Field(6, eProtection.PasswordProtected);
            using (AccessPermissionsForm form = new AccessPermissionsForm())
            {
                // Showing and pumping the form creates its controls; its checkbox changes password
                // protection at once, and the field's ReadOnly follows.
                form.Show();
                Hmi.Pump(50);
                CheckBox protection = Hmi.Find<CheckBox>(form, "chk_PasswordProtectionAllowed");
                protection.Checked = false;
                Assert.False(field.ReadOnly);
                protection.Checked = true;
                Assert.True(field.ReadOnly);

                // OK stays off until the old password is right, and the developer entry needs it too
                Hmi.Find<TabControl>(form, "tabControl").SelectedIndex = 1;
                // PerformClick does nothing on a disabled button, so the stored password staying
                // unchanged shows that OK starts off.
                Button ok = Hmi.Find<Button>(Hmi.Find<SetNewPassword>(form, "setNewPassword"), "btn_OK");
                ok.PerformClick();
                Assert.Equal(CryptoLib.CryptString("mtx"), StaticFields.AccessSettings.Password);
                Hmi.Find<TextBox>(form, "txt_oldPassword").Text = "Feldmann";
                Hmi.Find<TextBox>(form, "txt_newPassword1").Text = "Development";
                Assert.False(StaticFields.AccessSettings.SpecialPermission);

                Hmi.Find<TextBox>(form, "txt_newPassword1").Text = "new";
                Hmi.Find<TextBox>(form, "txt_newPassword2").Text = "new";
                Hmi.Find<TextBox>(form, "txt_oldPassword").Text = "mtx";
                Hmi.Click(ok);
                form.Close();
            }

            // The old password no longer opens the field and the new one does; the encrypted first
            // password is then stored again for later tests.
            Hmi.PasswordLogin(field, "mtx");
            Assert.True(field.ReadOnly);
            Hmi.PasswordLogin(field, "new");
            Assert.False(field.ReadOnly);
            StaticFields.AccessSettings.Password = CryptoLib.CryptString("mtx");
        }

        [Fact]
        public void Users_AddedAndChangedThroughTheUserDialog()
        {
            using (SetUserPermissions users = new SetUserPermissions())
            using (Hmi.Show(users))
            {
                // The handler is registered before the click that opens the dialog, so it is in
                // place when the dialog appears.
                Hmi.OnDialog<UserSettingsForm>(dialog =>
                {
                    Hmi.Find<TextBox>(dialog, "txt_UserName").Text = "Grinder";
                    Hmi.Find<TextBox>(dialog, "txt_Password").Text = "g1";
                    Hmi.Find<NumericUpDown>(dialog, "num_Rights").Value = 7;
                    Hmi.Click(Hmi.Find<Button>(dialog, "btn_OK"));
                });
                Hmi.Click(Hmi.Find<Button>(users, "btn_New"));

                // The user is kept with its CryptoLib-encrypted password and rights 7, both in
                // memory and in the file read by Settings.Load.
                ProtectionLevel grinder = StaticFields.AccessSettings.ProtectionLevels.QueryLevel("Grinder");
                Assert.Equal(CryptoLib.CryptString("g1"), grinder.Password);
                Assert.Equal(7, grinder.Rights);
                Assert.Equal(7, Settings.Load().ProtectionLevels.QueryLevel("Grinder").Rights);

                DataGridView grid = Hmi.Find<DataGridView>(users, "dataGridView1");
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == grinder).Selected = true;
                // With a wrong old password, the rights still change to 15 but the password stays
                // g1, and the same ProtectionLevel object is updated.
                Hmi.OnDialog<UserSettingsForm>(dialog =>
                {
                    Hmi.Find<TextBox>(dialog, "txt_OldPassword").Text = "wrong";
                    Hmi.Find<TextBox>(dialog, "txt_Password").Text = "g2";
                    Hmi.Find<NumericUpDown>(dialog, "num_Rights").Value = 15;
                    Hmi.Click(Hmi.Find<Button>(dialog, "btn_OK"));
                });
                Hmi.Click(Hmi.Find<Button>(users, "btn_Properties"));

                Assert.Same(grinder, StaticFields.AccessSettings.ProtectionLevels.QueryLevel("Grinder"));
                Assert.Equal(15, grinder.Rights);
                Assert.Equal(CryptoLib.CryptString("g1"), grinder.Password);

                Hmi.OnDialog<UserSettingsForm>(dialog =>
                {
                    Hmi.Find<TextBox>(dialog, "txt_OldPassword").Text = "g1";
                    Hmi.Find<TextBox>(dialog, "txt_Password").Text = "g2";
                    Hmi.Click(Hmi.Find<Button>(dialog, "btn_OK"));
                });
                Hmi.Click(Hmi.Find<Button>(users, "btn_Properties"));
                Assert.Equal(CryptoLib.CryptString("g2"), grinder.Password);

                // Delete asks first; answered Yes, the user leaves the grid, the list and the file
                Hmi.OnDialog<Form>(question => question.DialogResult = DialogResult.Yes);
                Hmi.Click(Hmi.Find<Button>(users, "btn_Delete"));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.DataBoundItem == grinder);
                Assert.False(StaticFields.AccessSettings.ProtectionLevels.Exists("Grinder"));
                Assert.False(Settings.Load().ProtectionLevels.Exists("Grinder"));
            }
        }

        [Fact]
        public void Settings_SavedOnChangeAndLoadedBack()
        {
            // the saved users replace the defaults: a changed one stays changed, a deleted one deleted
            Settings saved = Settings.Load();
            // Changes on a loaded Settings are written without a Save call: the next Load sees the
            // removed user, the new rights and the new Time.
            saved.ProtectionLevels.Remove(saved.ProtectionLevels.QueryLevel("Production"));
            saved.ProtectionLevels.QueryLevel("Operator").Rights = 4095;
            saved.Time = 600000;
            Settings loaded = Settings.Load();
            Assert.Equal(600000, loaded.Time);
            Assert.Equal(4095, loaded.ProtectionLevels.QueryLevel("Operator").Rights);
            Assert.False(loaded.ProtectionLevels.Exists("Production"));

            // an unreadable file gives the defaults
            System.IO.File.WriteAllText(Settings.Filename, "?");
            // Operator rights 15 are the default the test expects after an unreadable file.
            Assert.Equal(15, Settings.Load().ProtectionLevels.QueryLevel("Operator").Rights);
            StaticFields.AccessSettings.Save();
            // and stays beside the file that the defaults are then saved to
            Assert.Equal("?", System.IO.File.ReadAllText(Settings.Filename + ".bak"));
        }
        #endregion

        #region Levels
        [Fact]
        public void ProtectionLevel_RightsAreItsFlags()
        {
            // Rights 9 are bits 0 and 3 (1 + 8). Setting entry 15 adds 32768, giving 32777, so
            // AccessArray writes through to Rights.
            ProtectionLevel level = new ProtectionLevel { Rights = 9 };
            Assert.Equal(new[] { 0, 3 }, Enumerable.Range(0, 16).Where(i => level.AccessArray[i]));
            level.AccessArray[15] = true;
            Assert.Equal(32777, level.Rights);
        }

        [Fact]
        public void Levels_NamesStayUniqueAndListChangesOnce()
        {
            ProtectionLevelCollection levels = new ProtectionLevelCollection();
            int changes = 0;
            levels.ListChanged += (s, e) => changes++;

            // An unnamed level becomes User 1. A second User 1 is refused and raises no
            // ListChanged.
            Assert.True(levels.Add(new ProtectionLevel()));
            Assert.Equal("User 1", levels[0].UserName);
            Assert.False(levels.Add(new ProtectionLevel { UserName = "User 1" }));
            Assert.Equal(1, changes);

            // Remove matches by name: an unknown name returns false, and a new object named User 1
            // removes the stored one.
            Assert.False(levels.Remove(new ProtectionLevel { UserName = "Nobody" }));
            Assert.Equal(1, changes);
            Assert.True(levels.Remove(new ProtectionLevel { UserName = "User 1" }));
            Assert.Equal(2, changes);
            Assert.Empty(levels);

            // a generated name passes over the names in use
            levels.Add(new ProtectionLevel());
            levels.Add(new ProtectionLevel());
            // After User 1 is removed, User 2 remains and the next generated name is User 3, not
            // the freed User 1.
            levels.RemoveAt(0);
            Assert.True(levels.Add(new ProtectionLevel()));
            Assert.Equal(new[] { "User 2", "User 3" }, levels.Select(l => l.UserName));
        }

        [Fact]
        public void Levels_QueryAndExists()
        {
            ProtectionLevelCollection levels = new ProtectionLevelCollection();
            levels.Add(new ProtectionLevel { UserName = "A", Rights = 15 });
            Assert.True(levels.Exists("A"));
            // Exists takes a name or a rights value: 15 matches A and 1 matches nothing.
            // QueryLevel gives null for an unknown name.
            Assert.True(levels.Exists(15));
            Assert.False(levels.Exists(1));
            Assert.Null(levels.QueryLevel("B"));

            ((System.Collections.IList)levels).Add(new ProtectionLevel { UserName = "A" });
            Assert.Throws<IndexOutOfRangeException>(() => levels.QueryLevel("A"));
        }
        #endregion

        #region Host calls
        [Fact]
        public void TextValues_ReplacedAreReappliedByEveryControl()
        {
            // The cut entry takes its new text at once; the permissions entry shows it after the
            // menu has been shown and closed. The default Texts are put back at the end.
            Texts texts = new Texts();
            texts.cContextMenuStrip.toolStripCut = "Ausschneiden";
            texts.cPermissions.toolStripAccessPermissions = "Zugriff";
            StaticFields.TextValues = texts;

            Assert.Equal("Ausschneiden", Hmi.Item<ToolStripMenuItem>(this.field.ContextMenuStrip, "toolStripCut").Text);
            this.field.ContextMenuStrip.Show(this.field, Point.Empty);
            this.field.ContextMenuStrip.Close();
            Assert.Equal("Zugriff", Hmi.Item<ToolStripMenuItem>(this.field.ContextMenuStrip, "toolStripAccessPermissions").Text);
            StaticFields.TextValues = new Texts();
        }

        [Fact]
        public void GenerateKeyAndIsSet()
        {
            // With character codes 97, 98 and 99, "abc" gives 294 × 99 × 98 = 2852388 and "a"
            // gives 97 × 97 = 9409.
            Assert.Equal((97 + 98 + 99) * 99 * 98, StaticFields.GenerateKey("abc"));
            Assert.Equal(97 * 97, StaticFields.GenerateKey("a"));
            Assert.Equal(0, StaticFields.GenerateKey(""));
            // IsSet needs all bits of the argument: 5 (bits 0 and 2) lies within 15, but 4095 does
            // not.
            Assert.True(15.IsSet(5));
            Assert.False(15.IsSet(4095));
        }
        #endregion
    }
}
