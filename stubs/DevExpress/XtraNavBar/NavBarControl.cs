// Stand-in for the DevExpress WinForms controls: a vertical, scrolling navigation panel of groups and links.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar;

/// <summary>
/// Lays out groups and links as labels in a scrolling panel. The layout reruns when groups, the
/// panel size or, through Owner, group settings change, except between BeginUpdate and EndUpdate.
/// Labels are cached and reused for each group or link; a group label toggles Expanded when
/// clicked, and a link label raises LinkClicked on both the item and the bar.
/// </summary>
public class NavBarControl : Control
{
    private readonly Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.Window };
    private readonly ToolTip hints = new ToolTip();
    private readonly Dictionary<object, Label> labels = new Dictionary<object, Label>();
    private int updateCount;

    public NavBarControl()
    {
        Groups.CollectionChanged += (s, e) => RequestLayout();
        panel.Resize += (s, e) => RequestLayout();
        Controls.Add(panel);
    }

    public event NavBarLinkEventHandler LinkClicked;

    public NavBarGroupCollection Groups { get; } = new NavBarGroupCollection();

    public NavBarItemCollection Items { get; } = new NavBarItemCollection();

    protected override Size DefaultSize => new Size(180, 300);

    public void BeginUpdate() => updateCount++;

    public void EndUpdate()
    {
        updateCount--;
        RequestLayout();
    }

    /// <summary>Shows the visible groups and, under the expanded ones, the links of their visible items.</summary>
    internal void RequestLayout()
    {
        if (updateCount > 0 || IsDisposed)
        {
            return;
        }
        var wanted = new List<Control>();
        // Room is kept for the vertical scroll bar, so that its coming and going needs no new layout.
        int width = panel.Width - SystemInformation.VerticalScrollBarWidth;
        int y = panel.AutoScrollPosition.Y;
        foreach (var group in Groups)
        {
            group.Owner = this;
            if (group.Visible)
            {
                y = Place(group, group.Caption, group.Hint, 0, y, width, wanted) + 2;
            }
            foreach (var link in group.ItemLinks)
            {
                link.Item.Owner = this;
                if (group.Visible && group.Expanded && link.Item.Visible)
                {
                    y = Place(link, link.Item.Caption, link.Item.Hint, 14, y, width, wanted);
                }
            }
            y += 4;
        }
        panel.SuspendLayout();
        panel.Controls.Cast<Control>().Except(wanted).ToList().ForEach(panel.Controls.Remove);
        panel.Controls.AddRange(wanted.Except(panel.Controls.Cast<Control>()).ToArray());
        panel.ResumeLayout();
    }

    private int Place(object key, string text, string hint, int x, int y, int width, List<Control> wanted)
    {
        var label = LabelOf(key);
        label.Text = text;
        hints.SetToolTip(label, hint ?? string.Empty);
        label.SetBounds(x, y, System.Math.Max(10, width - x), Font.Height + (x == 0 ? 10 : 6));
        wanted.Add(label);
        return label.Bottom;
    }

    private Label LabelOf(object key)
    {
        if (labels.TryGetValue(key, out var label))
        {
            return label;
        }
        if (key is NavBarItemLink link)
        {
            var linkLabel = new LinkLabel { Tag = link.Item };
            linkLabel.LinkClicked += (s, e) =>
            {
                var args = new NavBarLinkEventArgs(link);
                link.Item.RaiseLinkClicked(args);
                LinkClicked?.Invoke(this, args);
            };
            label = linkLabel;
        }
        else
        {
            var group = (NavBarGroup)key;
            label = new Label { Tag = group, Font = new Font(Font, FontStyle.Bold), BackColor = SystemColors.ControlLight };
            label.Click += (s, e) => group.Expanded = !group.Expanded;
        }
        label.TextAlign = ContentAlignment.MiddleLeft;
        label.Cursor = Cursors.Hand;
        return labels[key] = label;
    }
}
