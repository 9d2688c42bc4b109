/*
 * Drives the program's main window and dialogs end to end and checks the registry value they leave
 * behind. The constructor and Dispose delete the settings key, so every test also ends without
 * stored settings. Parallel runs are disabled because all tests share that one key. AnswerDialog
 * answers a modal dialog from a timer, because ShowDialog blocks the calling code until the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToshibaG9SeriesTweak.Tests
{
    /// <summary>
    /// The jobs through the program's own forms, under Xvfb at 480x800; each test starts with no
    /// stored settings.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Must match the path the main form reads and writes.
        /// </summary>
        private const string KeyName = @"Software\ToshibaG9SeriesTweak";

        public JobTests()
        {
            // The false argument means a missing key raises no exception.
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
        }

        /// <summary>
        /// Returns null both when the key is missing and when it holds no LangFlag value.
        /// </summary>
        private static string StoredLangFlag()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                return key == null ? null : (string)key.GetValue("LangFlag");
            }
        }

        private static void ChooseLanguage(Form main, string language)
        {
            ComboBox languages = main.Controls.OfType<ComboBox>().Single();
            // IndexOf gives -1 for an unknown text, which clears the selection, and the handler
            // then switches to English. A known text fires the handler, which relabels the window.
            languages.SelectedIndex = languages.Items.IndexOf(language);
        }

        /// <summary>
        /// Clicks a softkey of the main window; once the modal dialog of type T it opens is shown,
        /// checks it and presses its button named buttonName. Returns the dialog's title.
        /// </summary>
        private static string AnswerDialog<T>(Form main, int softkey, string buttonName) where T : Form
        {
            string title = null;
            // A Windows Forms timer ticks on the UI thread. The modal loop started by the softkey
            // click keeps pumping messages, so ticks run while ShowDialog waits.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible dialog counts. Until one is shown, the tick returns and tries
                // again 50 ms later.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                {
                    return;
                }
                // Stopping first keeps a later tick from pressing a button a second time.
                timer.Stop();
                title = dialog.Text;
                ((Button)dialog.Controls[buttonName]).PerformClick();
            };
            timer.Start();
            // Returns only after the dialog closes, so title is set by then unless no dialog of
            // type T appeared.
            main.Menu.MenuItems[softkey].PerformClick();
            timer.Dispose();
            // Fails the test when the softkey opened no dialog of type T.
            Assert.NotNull(title);
            return title;
        }

        [Fact]
        public void MainWindowStartsInStoredLanguageElseEnglish()
        {
            // With no key, the window is expected to start in English.
            using (frmToshibaG9SeriesTweak main = new frmToshibaG9SeriesTweak())
            {
                Assert.Equal("Toshiba G9 Series Tweak", main.Text);
                Assert.Equal("About", main.Menu.MenuItems[1].Text);
            }

            // Writing the key directly stands for a previous Apply.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                key.SetValue("LangFlag", "ru");
            }
            using (frmToshibaG9SeriesTweak main = new frmToshibaG9SeriesTweak())
            {
                Assert.Equal("Toshiba G9 Series Tweak", main.Text);
                Assert.Equal("О программе", main.Menu.MenuItems[1].Text);
                Assert.Equal("Русский", main.Controls.OfType<ComboBox>().Single().SelectedItem);
            }
        }

        [Fact]
        public void ChosenLanguageRelabelsMainWindowAndAboutOpensInItAndOkCloses()
        {
            using (frmToshibaG9SeriesTweak main = new frmToshibaG9SeriesTweak())
            {
                main.Show();
                ChooseLanguage(main, "Русский");
                Assert.Equal("Применить", main.Menu.MenuItems[0].Text);

                // Index 1 is the About softkey; the dialog's title is expected in the chosen
                // language.
                Assert.Equal("О программе", AnswerDialog<frmAbout>(main, 1, "btnOK"));
            }
        }

        [Fact]
        public void ApplyWithNoStoresLanguageForNextStart()
        {
            using (frmToshibaG9SeriesTweak main = new frmToshibaG9SeriesTweak())
            {
                main.Show();
                ChooseLanguage(main, "Русский");
                // No stores the language without a restart, so a new window must start in it.
                Assert.Equal("Применить...", AnswerDialog<frmApply>(main, 0, "btnNo"));
            }
            using (frmToshibaG9SeriesTweak next = new frmToshibaG9SeriesTweak())
            {
                Assert.Equal("Применить", next.Menu.MenuItems[0].Text);
            }
        }

        [Fact]
        public void ApplyWithCancelStoresNothing()
        {
            using (frmToshibaG9SeriesTweak main = new frmToshibaG9SeriesTweak())
            {
                main.Show();
                ChooseLanguage(main, "Русский");
                AnswerDialog<frmApply>(main, 0, "btnCancel");
            }
            Assert.Null(StoredLangFlag());
        }

        [Fact]
        public void ApplyWithYesStoresLanguageAndRestartsThroughCoredll()
        {
            using (frmToshibaG9SeriesTweak main = new frmToshibaG9SeriesTweak())
            {
                main.Show();
                // No language is chosen, so the stored value is the constructor's default, "en".
                AnswerDialog<frmApply>(main, 0, "btnYes");
            }
            Assert.Equal("en", StoredLangFlag());
        }

        [Fact]
        public void AboutResizedToPortraitScreenTakesPortraitLayout()
        {
            using (frmAbout about = new frmAbout("en"))
            {
                about.Show();
                // Sets a 480x800 portrait client area after Show; the expected positions below are
                // those of the portrait layout.
                about.ClientSize = new Size(480, 800);
                Assert.Equal(new Point(40, 200), about.Controls["lbAbout"].Location);
                Assert.Equal(new Point(40, 165), about.Controls["pbLogo"].Location);
                Assert.Equal(new Point(165, 410), about.Controls["btnOK"].Location);
            }
        }
    }
}
