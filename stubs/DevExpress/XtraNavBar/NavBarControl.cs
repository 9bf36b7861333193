// Stand-in for the DevExpress WinForms controls: a vertical, scrolling navigation panel of groups and links.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar;

public class NavBarControl : Control
{
    private readonly Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
    private readonly ToolTip hints = new ToolTip();
    private readonly Dictionary<NavBarGroup, Label> groupLabels = new Dictionary<NavBarGroup, Label>();
    private readonly Dictionary<NavBarItemLink, LinkLabel> linkLabels = new Dictionary<NavBarItemLink, LinkLabel>();
    private int updateCount;
    private bool pending;
    private bool rebuilding;

    public NavBarControl()
    {
        Groups = new NavBarGroupCollection(this);
        Items = new NavBarItemCollection(this);
        panel.BackColor = SystemColors.Window;
        panel.Resize += (s, e) => RequestLayout();
        Controls.Add(panel);
    }

    public event NavBarLinkEventHandler LinkClicked;

    public NavBarGroupCollection Groups { get; }

    public NavBarItemCollection Items { get; }

    protected override Size DefaultSize => new Size(180, 300);

    public void BeginUpdate()
    {
        updateCount++;
    }

    public void EndUpdate()
    {
        if (updateCount > 0)
        {
            updateCount--;
        }
        if (updateCount == 0 && pending)
        {
            Rebuild();
        }
    }

    internal void RequestLayout()
    {
        if (rebuilding || updateCount > 0 || IsDisposed)
        {
            pending = true;
            return;
        }
        Rebuild();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            hints.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>Shows the visible groups and, under the expanded ones, the links of their visible items.</summary>
    private void Rebuild()
    {
        // A pass may show or hide the scroll bar, which asks for another pass with the new width.
        rebuilding = true;
        try
        {
            for (int pass = 0; pass < 3 && (pass == 0 || pending); pass++)
            {
                pending = false;
                RebuildOnce();
            }
        }
        finally
        {
            rebuilding = false;
            pending = false;
        }
    }

    private void RebuildOnce()
    {
        panel.SuspendLayout();
        var wanted = new List<Control>();
        int width = panel.ClientSize.Width;
        int y = panel.AutoScrollPosition.Y;
        foreach (var group in Groups.Where(g => g.Visible))
        {
            var header = GroupLabel(group);
            header.Text = group.Caption ?? string.Empty;
            hints.SetToolTip(header, group.Hint ?? string.Empty);
            header.SetBounds(0, y, width, Font.Height + 10);
            wanted.Add(header);
            y += header.Height + 2;
            if (!group.Expanded)
            {
                continue;
            }
            foreach (var link in group.ItemLinks.Where(l => l.Item.Visible))
            {
                var label = LinkLabelOf(link);
                label.Text = link.Item.Caption ?? string.Empty;
                hints.SetToolTip(label, link.Item.Hint ?? string.Empty);
                label.SetBounds(14, y, System.Math.Max(10, width - 16), Font.Height + 6);
                wanted.Add(label);
                y += label.Height;
            }
            y += 4;
        }
        foreach (var control in panel.Controls.Cast<Control>().ToList())
        {
            if (!wanted.Contains(control))
            {
                panel.Controls.Remove(control);
            }
        }
        foreach (var control in wanted)
        {
            if (control.Parent != panel)
            {
                panel.Controls.Add(control);
            }
        }
        DropStale();
        panel.ResumeLayout();
    }

    private Label GroupLabel(NavBarGroup group)
    {
        if (!groupLabels.TryGetValue(group, out var label))
        {
            label = new Label
            {
                Tag = group,
                Font = new Font(Font, FontStyle.Bold),
                BackColor = SystemColors.ControlLight,
                TextAlign = ContentAlignment.MiddleLeft,
                Cursor = Cursors.Hand
            };
            label.Click += (s, e) => group.Expanded = !group.Expanded;
            groupLabels[group] = label;
        }
        return label;
    }

    private LinkLabel LinkLabelOf(NavBarItemLink link)
    {
        if (!linkLabels.TryGetValue(link, out var label))
        {
            label = new LinkLabel
            {
                Tag = link.Item,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft
            };
            label.LinkClicked += (s, e) =>
            {
                var args = new NavBarLinkEventArgs(link);
                link.Item.RaiseLinkClicked(args);
                LinkClicked?.Invoke(this, args);
            };
            linkLabels[link] = label;
        }
        return label;
    }

    private void DropStale()
    {
        foreach (var group in groupLabels.Keys.Where(g => !Groups.Contains(g)).ToList())
        {
            groupLabels[group].Dispose();
            groupLabels.Remove(group);
        }
        foreach (var link in linkLabels.Keys.Where(l => l.Group == null || !Groups.Contains(l.Group) || !l.Group.ItemLinks.Contains(l)).ToList())
        {
            linkLabels[link].Dispose();
            linkLabels.Remove(link);
        }
    }
}
