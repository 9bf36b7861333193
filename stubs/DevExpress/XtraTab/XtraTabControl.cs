// Stand-in for the DevExpress WinForms controls: a tab control whose pages can be asked to close.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab;

public class XtraTabControl : TabControl
{
    private readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
    private readonly Dictionary<Image, int> imageIndexes = new Dictionary<Image, int>();

    public XtraTabControl()
    {
        ImageList = images;
    }

    /// <summary>Raised on a middle click on a tab header or on Ctrl+F4; the handler decides whether to remove the page.</summary>
    public event EventHandler<ClosePageButtonEventArgs> CloseButtonClick;

    public XtraTabPage SelectedTabPage
    {
        get => SelectedTab as XtraTabPage;
        set => SelectedTab = value;
    }

    internal void UpdatePageImage(XtraTabPage page)
    {
        if (page.Image == null)
        {
            page.ImageIndex = -1;
            return;
        }
        if (!imageIndexes.TryGetValue(page.Image, out int index))
        {
            images.Images.Add(page.Image);
            index = images.Images.Count - 1;
            imageIndexes[page.Image] = index;
        }
        page.ImageIndex = index;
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
        if (e.Button != MouseButtons.Middle)
        {
            return;
        }
        for (int i = 0; i < TabPages.Count; i++)
        {
            if (GetTabRect(i).Contains(e.Location))
            {
                CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(TabPages[i]));
                return;
            }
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

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            images.Dispose();
        }
        base.Dispose(disposing);
    }
}
