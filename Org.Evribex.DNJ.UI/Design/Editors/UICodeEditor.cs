/*
 * Provides a design-time property editor that opens a modal code editor dialog for string values.
 * EditValue HTML-decodes and trims the incoming string before showing it, and on OK decodes the
 * edited text again after trimming spaces and line breaks. Non-string values pass through
 * unchanged, and each dialog is disposed after it closes.
 */
namespace Org.Evribex.DNJ.UI.Design.Editors
{
    using System;
    using System.Drawing.Design;
    using System.Web;
    using System.Windows.Forms.Design;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class UICodeEditor : UITypeEditor
    {
        /// <summary>
        /// Modal tells the property grid to offer a button that invokes EditValue; with no context
        /// the base class decides.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context == null)
                return base.GetEditStyle(null);
            else return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Decoding happens before trimming, so whitespace produced by entities is also removed,
        /// e.g. "&amp;lt;b&amp;gt; " becomes "&lt;b&gt;".
        /// </summary>
        private string GetFormattedScript(string script)
        {
            script = HttpUtility.HtmlDecode(script).Trim();
            return script;
        }

        private string FormatScript(string script)
        {
            // Trimming before decoding keeps whitespace produced by entities such as &#10; at the
            // ends; the outer Trim then removes it.
            script = HttpUtility.HtmlDecode(script.Trim(new char[] {' ', '\n', '\r'}).Trim());
            return script;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null)
            {
                if (provider != null)
                {
                    IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                    if (editorService != null)
                    {
                        CodeEditor codeEditor = new CodeEditor();
                        if (value is string)
                            codeEditor.Value = GetFormattedScript((string)value);
                        // If the dialog is cancelled, the original value is returned as it was.
                        if (editorService.ShowDialog(codeEditor) == DialogResult.OK)
                        {
                            if (value is string)
                                value = FormatScript(codeEditor.Value);
                        }
                        codeEditor.Dispose();
                        codeEditor = null;
                    }
                }
            }
            return value;
        }
    }
}
