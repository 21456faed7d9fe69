/*
 * Checks the language setting end to end. The settings form's combo writes a culture name to the
 * stored user value and asks once for a restart. Program.ApplyLanguage turns the stored value into
 * the thread's UI culture. A resource check confirms that every English string has a Slovak entry.
 * The tests share stored user values, so each one resets the "Language" value it touches.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PhotoResizer.Tests
{
    [Collection("ui")]
    public class LanguageTests
    {
        [Fact]
        public void EachLanguageChoiceIsStoredAndTheRestartIsAsked()
        {
            Ui.NewPanel();
            // An empty stored value matches the automatic entry, so the form starts from a known
            // state.
            C_Functions.SetUserValue("Language", "");
            FormMainSettings form = new FormMainSettings();
            ComboBox combo = (ComboBox)Ui.Field(form, "comboBoxLanguage");
            Assert.Equal(new[] { Properties.Resources.LanguageAuto, Properties.Resources.LanguageEn, Properties.Resources.LanguageSk }, combo.Items.Cast<System.Collections.Generic.KeyValuePair<string, string>>().Select(i => i.Key).ToArray());

            // Index 2 is the Slovak entry; exactly one dialog is expected, and Cancel answers it.
            Assert.Single(Ui.Answer(DialogResult.Cancel, () => combo.SelectedIndex = 2));
            Assert.Equal("sk-SK", C_Functions.GetUserValueString("Language", null));
            Ui.Answer(DialogResult.Cancel, () => combo.SelectedIndex = 1);
            Assert.Equal("en-US", C_Functions.GetUserValueString("Language", null));
            // The automatic entry stores an empty string rather than a culture name.
            Ui.Answer(DialogResult.Cancel, () => combo.SelectedIndex = 0);
            Assert.Equal("", C_Functions.GetUserValueString("Language", null));
        }

        [Fact]
        public void TheStartAppliesTheStoredLanguage()
        {
            // ApplyLanguage changes the thread's cultures, so the old culture is kept here and
            // restored in finally so later tests on this thread are not affected.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                C_Functions.SetUserValue("Language", "sk-SK");
                Program.ApplyLanguage();
                Assert.Equal("sk-SK", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Cieľ", Properties.Resources.TargetCaption);
            }
            finally
            {
                C_Functions.SetUserValue("Language", "");
                Thread.CurrentThread.CurrentUICulture = culture;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TheSlovakResourcesHoldEveryEnglishName()
        {
            ResourceManager manager = Properties.Resources.ResourceManager;
            ResourceSet english = manager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            // Both sets are loaded with tryParents false, so a missing Slovak entry returns null
            // instead of falling back to the neutral English value.
            ResourceSet slovak = manager.GetResourceSet(new CultureInfo("sk"), true, false);
            foreach (DictionaryEntry entry in english)
            {
                if (entry.Value is string)
                {
                    Assert.NotNull(slovak.GetString((string)entry.Key));
                }
            }
        }
    }
}
