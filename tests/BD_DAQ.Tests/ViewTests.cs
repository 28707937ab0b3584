using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD_DAQ.GUI;
using Beldazo.Helpers;
using Beldazo.PressureDevices;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The device view as the main window holds it.
    /// </summary>
    public class ViewTests
    {
        private static string Text(Control spezView, string spezName) => spezView.Controls.Find(spezName, true)[0].Text;

        /// <summary>
        /// Takes the handlers of disposed views off the shared device, so that later tests do not
        /// reach them; the program keeps its one view for its whole run.
        /// </summary>
        private static void DetachDisposedViews()
        {
            foreach (FieldInfo field in typeof(ClassDm01).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
            {
                var handler = (Delegate)field.GetValue(ProgramServices.Dl01);
                foreach (Delegate single in handler?.GetInvocationList() ?? new Delegate[0])
                {
                    if (single.Target is Control control && control.IsDisposed)
                    {
                        handler = Delegate.Remove(handler, single);
                    }
                }
                field.SetValue(ProgramServices.Dl01, handler);
            }
        }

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
            DetachDisposedViews();
        }
    }
}
