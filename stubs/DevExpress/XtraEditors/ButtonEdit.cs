// Stand-in for the DevExpress WinForms controls: a text editor with buttons at its right.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors;

public class ButtonEdit : TextEdit
{
    private readonly List<Button> buttons = new List<Button>();
    private ToolTip toolTip;

    public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

    protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemButtonEdit();

    internal void PerformButtonClick(EditorButton button) =>
        (((BaseEdit)this).Properties as RepositoryItemButtonEdit)?.RaiseButtonClick(this, new ButtonPressedEventArgs(button));

    /// <summary>Rebuilds the buttons; without a text part the last button fills the editor.</summary>
    internal override void ApplyProperties()
    {
        base.ApplyProperties();
        buttons.ForEach(b => b.Dispose());
        buttons.Clear();
        if (!(((BaseEdit)this).Properties is RepositoryItemButtonEdit item))
        {
            return;
        }
        TextBox.ReadOnly = item.ReadOnly || item.TextEditStyle != TextEditStyles.Standard;
        TextBox.Visible = item.TextEditStyle != TextEditStyles.HideTextEditor;
        foreach (var editorButton in item.Buttons)
        {
            if (!editorButton.Visible)
            {
                continue;
            }
            var pressed = editorButton;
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
            button.Click += (s, e) => PerformButtonClick(pressed);
            if (!string.IsNullOrEmpty(editorButton.ToolTip))
            {
                toolTip ??= new ToolTip();
                toolTip.SetToolTip(button, editorButton.ToolTip);
            }
            buttons.Add(button);
        }
        if (!TextBox.Visible && buttons.Count > 0)
        {
            buttons[buttons.Count - 1].Dock = DockStyle.Fill;
        }
        buttons.Reverse();
        Controls.AddRange(buttons.ToArray());
        TextBox.BringToFront();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            toolTip?.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>A button that paints its own caption, so it stays readable at the small height of a grid cell.</summary>
    private sealed class EditorButtonControl : Button
    {
        private bool pressed;

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            pressed = mevent.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            var bounds = ClientRectangle;
            ControlPaint.DrawButton(pevent.Graphics, bounds, !Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal);
            if (Image != null)
            {
                pevent.Graphics.DrawImage(Image, (bounds.Width - Image.Width) / 2, (bounds.Height - Image.Height) / 2);
            }
            TextRenderer.DrawText(pevent.Graphics, Text, Font, bounds, Enabled ? ForeColor : System.Drawing.SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
    }
}
