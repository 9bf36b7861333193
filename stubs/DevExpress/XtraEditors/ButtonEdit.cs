// Stand-in for the DevExpress WinForms controls: a text editor with buttons at its right.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

/// <summary>
/// Rebuilds its button controls on each settings change: the old ones are disposed, and each
/// visible editor button becomes a docked WinForms button. They are added in reverse order, and the
/// text box is brought to front so that it fills the room the buttons leave.
/// </summary>
public class ButtonEdit : TextEdit
{
    public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

    protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemButtonEdit();

    /// <summary>Rebuilds the buttons (a disposed button leaves the Controls).</summary>
    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        Controls.OfType<EditorButtonControl>().ToList().ForEach(b => b.Dispose());
        var item = Properties;
        TextBox.ReadOnly = item.ReadOnly || item.TextEditStyle != TextEditStyles.Standard;
        TextBox.Visible = item.TextEditStyle != TextEditStyles.HideTextEditor;
        foreach (var editorButton in item.Buttons.Where(b => b.Visible).Reverse())
        {
            var button = new EditorButtonControl
            {
                Text = editorButton.Image != null && string.IsNullOrEmpty(editorButton.Caption) ? string.Empty : editorButton.DisplayText,
                Image = editorButton.Image,
                Enabled = editorButton.Enabled,
                Tag = editorButton,
                TabStop = false,
                Width = editorButton.LayoutWidth(Font),
                Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right
            };
            button.Click += (s, e) => item.RaiseButtonClick(this, new ButtonPressedEventArgs(editorButton));
            Controls.Add(button);
        }
        TextBox.BringToFront();
    }

    /// <summary>A button that paints its own caption, so it stays readable at the small height of a grid cell.</summary>
    private sealed class EditorButtonControl : Button
    {
        protected override void OnPaint(PaintEventArgs pevent)
        {
            var g = pevent.Graphics;
            ControlPaint.DrawButton(g, ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            if (Image != null)
            {
                g.DrawImage(Image, (Width - Image.Width) / 2, (Height - Image.Height) / 2);
            }
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
    }
}
