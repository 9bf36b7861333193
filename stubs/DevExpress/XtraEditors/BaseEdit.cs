// Stand-in for the DevExpress WinForms controls: the base of the editors, hosting one WinForms control.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

/// <summary>
/// Hosts one WinForms control that fills the editor and takes its settings from an attached
/// repository item, reapplying them on each change of that item. Focus passes on to the hosted
/// control, and error text shows through an ErrorProvider that is made on first use.
/// </summary>
public class BaseEdit : Control
{
    private ErrorProvider errorProvider;
    private string errorText;

    public event EventHandler EditValueChanged;

    public RepositoryItem Properties { get; private set; }

    public virtual object EditValue { get; set; }

    public string ErrorText
    {
        get => errorText;
        set
        {
            errorText = value;
            if (errorProvider == null && !string.IsNullOrEmpty(value))
            {
                errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            }
            errorProvider?.SetError(this, value ?? string.Empty);
        }
    }

    protected override Size DefaultSize => new Size(100, 20);

    internal Control Inner { get; private set; }

    internal void Host(Control control)
    {
        Inner = control;
        control.Dock = DockStyle.Fill;
        Controls.Add(control);
    }

    internal void Attach(RepositoryItem item)
    {
        if (Properties != null)
        {
            Properties.PropertiesChanged -= OnPropertiesChanged;
        }
        Properties = item;
        if (item != null)
        {
            item.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }
    }

    internal virtual void ApplyProperties() => Properties.Appearance.ApplyTo(Inner);

    internal void RaiseEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        Inner?.Focus();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            Attach(null);
            errorProvider?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void OnPropertiesChanged(object sender, EventArgs e) => ApplyProperties();
}
