/*
 * Tests two design-time paths. UICodeEditor.EditValue runs against a fake editor service that
 * fills in and closes the CodeEditor dialog. DNJHttpHelper.RegisterInComponent runs twice on a
 * temporary web.config.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Org.Evribex.DNJ.http;
using Org.Evribex.DNJ.Stubs;
using Org.Evribex.DNJ.UI.Design.Editors;
using Xunit;

namespace Org.Evribex.DNJ.Tests
{
    public class DesignTests
    {
        // The host's editor service: shows the dialog, types a script and presses OK or Cancel.
        private class EditorService : IWindowsFormsEditorService, IServiceProvider, ITypeDescriptorContext
        {
            public bool PressOk;
            public string Typed;

            /// <summary>
            /// The text is set and the button clicked from the Shown event, once the dialog is up.
            /// The modal ShowDialog then returns the clicked button's DialogResult.
            /// </summary>
            public DialogResult ShowDialog(Form dialog)
            {
                CodeEditor editor = (CodeEditor)dialog;
                editor.Shown += delegate
                {
                    editor.Value = Typed;
                    (PressOk ? editor.AcceptButton : editor.CancelButton).PerformClick();
                };
                return editor.ShowDialog();
            }
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            /// <summary>
            /// Answers only the editor service request, so the one object serves as context,
            /// service provider and editor service.
            /// </summary>
            public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
            public IContainer Container { get { return null; } }
            public object Instance { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
        }

        [Fact]
        public void CodeEditorReturnsTheDecodedScriptOnOkOnly()
        {
            EditorService ok = new EditorService { PressOk = true, Typed = "\n  alert(&quot;x&quot;);  \n" };
            // The expected value shows the typed script coming back trimmed of its surrounding
            // whitespace and with &quot; decoded.
            Assert.Equal("alert(\"x\");", new UICodeEditor().EditValue(ok, ok, "old"));
            EditorService cancel = new EditorService { Typed = "new" };
            // On Cancel the original value comes back unchanged.
            Assert.Equal("old", new UICodeEditor().EditValue(cancel, cancel, "old"));
        }

        [Fact]
        public void RegisterInComponentAddsTheHandlerOnce()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(path, "<?xml version=\"1.0\"?><configuration><system.web><httpHandlers /></system.web></configuration>");
            DNJHttpHelper.RegisterInComponent(new WebApplicationStub(path), true, false);
            // The second call finds the entry and, with replaceExisting false, returns without
            // changing the file.
            DNJHttpHelper.RegisterInComponent(new WebApplicationStub(path), true, false);
            string config = File.ReadAllText(path);
            // The file is removed before the assertions, so a failed check does not leave it
            // behind.
            File.Delete(path);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(config, "path=\"DNJ.axd\""));
            Assert.Contains("type=\"Org.Evribex.DNJ.http.DNJHttpHelper, Org.Evribex.DNJ\"", config);
        }
    }
}
