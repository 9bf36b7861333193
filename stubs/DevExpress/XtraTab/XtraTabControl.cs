// Stand-in for the DevExpress WinForms controls: a tab control whose pages can be asked to close.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab;

public class XtraTabControl : TabControl
{
    public XtraTabControl()
    {
        ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
    }

    /// <summary>Raised on a middle click on a tab header or on Ctrl+F4; the handler decides whether to remove the page.</summary>
    public event EventHandler<ClosePageButtonEventArgs> CloseButtonClick;

    public XtraTabPage SelectedTabPage
    {
        get => SelectedTab as XtraTabPage;
        set => SelectedTab = value;
    }

    /// <summary>Shows the page's image (kept once in the image list, which copies images) in its header.</summary>
    internal void UpdatePageImage(XtraTabPage page)
    {
        var key = page.Image?.GetHashCode().ToString();
        if (key != null && !ImageList.Images.ContainsKey(key))
        {
            ImageList.Images.Add(key, page.Image);
        }
        page.ImageIndex = key == null ? -1 : ImageList.Images.IndexOfKey(key);
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
        base.OnControlAdded(e);
        if (e.Control is XtraTabPage page)
        {
            UpdatePageImage(page);
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        var page = TabPages.Cast<TabPage>().Where((p, i) => GetTabRect(i).Contains(e.Location)).FirstOrDefault();
        if (e.Button == MouseButtons.Middle && page != null)
        {
            CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(page));
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == (Keys.Control | Keys.F4) && SelectedTab != null)
        {
            CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(SelectedTab));
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }
}
