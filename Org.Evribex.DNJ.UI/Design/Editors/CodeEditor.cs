/*
 * A modal script dialog with a multiline text box filling the form above OK and Cancel buttons.
 * Value reads and writes the box's text, so a caller sets Value, shows the dialog, and reads Value
 * back after OK.
 */
namespace Org.Evribex.DNJ.UI.Design.Editors
{
    using System.Windows.Forms;

    /// <summary>
    /// The script dialog that UICodeEditor shows; OK closes it with DialogResult.OK.
    /// </summary>
    public class CodeEditor : Form
    {
        private TextBox script = new TextBox();

        public CodeEditor()
        {
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Dock = DockStyle.Bottom;
            // AcceptsReturn and AcceptsTab make Enter and Tab go into the script, instead of
            // pressing OK or moving focus.
            script.Multiline = true;
            script.AcceptsReturn = true;
            script.AcceptsTab = true;
            script.ScrollBars = ScrollBars.Both;
            script.Dock = DockStyle.Fill;
            this.Text = "Script";
            this.Controls.Add(script);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        public string Value
        {
            get { return script.Text; }
            set { script.Text = value; }
        }
    }
}
