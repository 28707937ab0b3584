using System.Windows.Forms;
using BD_DAQ.GUI;
using Beldazo.Helpers;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The device view as the main window holds it.
    /// </summary>
    public class ViewTests
    {
        private static string Text(Control spezView, string spezName) => spezView.Controls.Find(spezName, true)[0].Text;

        [Fact]
        public void LanguageSwitchTranslatesTheDeviceView()
        {
            ProgramServices.EnsureRegistered();
            using (var view = new UCDm01())
            {
                UILanguageFormatter.Instance.ChangeLanguage(1, view);
                Assert.Equal("Geräte- u. Modulinformationen", Text(view, "groupBoxModuleInfo"));
                Assert.Equal("Messstelle:", Text(view, "labelTestPoint"));
                Assert.Equal("Messstelle:", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestPoint));

                UILanguageFormatter.Instance.ChangeLanguage(0, view);
                Assert.Equal("Device And Module Information", Text(view, "groupBoxModuleInfo"));
                Assert.Equal("Test point:", UILanguageFormatter.Instance.GetOptionCaption(OptionTarget.TestPoint));
            }
        }
    }
}
