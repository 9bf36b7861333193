/*
 * Lays out a title label over a scrolling top-down panel, and fills the panel with one control for
 * each piece of each item. SetItems rebuilds the panel from scratch: for each item it adds a bold
 * header, a gray date, the details, an optional picture and one link label per link. Clicking a
 * link label passes the link stored in its Tag to OpenLink.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.BraratroWeb;

namespace Brarovo.UI.StartPage
{
  /// <summary>
  /// A titled block of the start page that shows info items: header, date, details, picture and
  /// links, which open their URL or run their action.
  /// </summary>
  public class StartPageRichTextBlock : XtraUserControl
  {
    private readonly Label titleLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 36, Padding = new Padding(8, 6, 0, 0) };
    internal readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

    public StartPageRichTextBlock()
    {
      MinimumSize = new Size(420, 240);
      // The fill panel is added before the top-docked title because WinForms docks the last added
      // control first. The title therefore takes the top strip and the panel fills the rest;
      // swapping these two lines would let the panel cover the title.
      Controls.Add(itemsPanel);
      Controls.Add(titleLabel);
    }

    public string Title
    {
      get { return titleLabel.Text; }
      set { titleLabel.Text = value; }
    }

    public Font TitleFont
    {
      get { return titleLabel.Font; }
      set { titleLabel.Font = value; }
    }

    public Color MainBackColor
    {
      get { return itemsPanel.BackColor; }
      set { itemsPanel.BackColor = value; }
    }

    /// <summary>
    /// Shows the items in place of the ones shown, in the order of their priority; callable from
    /// any thread.
    /// </summary>
    public void SetItems(IList<StartPageInfoItem> items)
    {
      this.InvokeIfNeeded(() =>
      {
        itemsPanel.SuspendLayout();
        itemsPanel.Controls.Clear();
        // OrderByDescending is stable, so items of equal Priority keep the order of the list
        // passed in.
        foreach (var item in items.OrderByDescending(i => i.Priority))
        {
          // With height 0 in MaximumSize only the width is capped, so long text wraps onto more
          // lines. For example, a panel 420 wide gives labels at most 396 wide.
          var width = itemsPanel.ClientSize.Width - 24;
          itemsPanel.Controls.Add(new Label { Text = item.Header, Font = new Font(Font, FontStyle.Bold), ForeColor = item.HeaderColor ?? ForeColor, AutoSize = true, MaximumSize = new Size(width, 0) });
          AddText(item.DateStr, width, Color.Gray);
          AddText(item.Details, width, ForeColor);
          if (item.Picture != null)
          {
            itemsPanel.Controls.Add(new PictureBox { Image = item.Picture, SizeMode = PictureBoxSizeMode.AutoSize });
          }
          foreach (var link in item.Links)
          {
            var label = new LinkLabel { Text = link.Text, AutoSize = true, Tag = link, Margin = new Padding(3, 0, 3, 12) };
            label.LinkClicked += (sender, args) => OpenLink((StartPageInfoItem.ItemLink)((Control)sender).Tag);
            itemsPanel.Controls.Add(label);
          }
        }
        itemsPanel.ResumeLayout();
      });
    }

    /// <summary>
    /// Null or empty text adds no label, so an item without a date or details leaves no blank line.
    /// </summary>
    private void AddText(string text, int width, Color color)
    {
      if (!string.IsNullOrEmpty(text))
      {
        itemsPanel.Controls.Add(new Label { Text = text, ForeColor = color, AutoSize = true, MaximumSize = new Size(width, 0) });
      }
    }

    private static void OpenLink(StartPageInfoItem.ItemLink link)
    {
      // Url wins, so a link with both a Url and an Action opens only the Url. A link with neither
      // does nothing when clicked.
      if (link.Url != null)
      {
        SafeBrowserOpener.Open(link.Url);
      }
      else
      {
        link.Action?.Invoke();
      }
    }
  }
}
