namespace Brarovo.UI.StartPage
{
  partial class StartPageControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPageControl));
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.startPageRichTextBlockGlobalNews = new Brarovo.UI.StartPage.StartPageRichTextBlock();
      this.startPageRichTextBlockDiagnostics = new Brarovo.UI.StartPage.StartPageRichTextBlock();
      this.startPageRichTextBlockAnnouncements = new Brarovo.UI.StartPage.StartPageRichTextBlock();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
      resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
      this.tableLayoutPanel.Controls.Add(this.startPageRichTextBlockGlobalNews, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.startPageRichTextBlockDiagnostics, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.startPageRichTextBlockAnnouncements, 0, 1);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      // 
      // startPageRichTextBlockGlobalNews
      // 
      this.startPageRichTextBlockGlobalNews.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("startPageRichTextBlockBraratroNews.Appearance.BackColor")));
      this.startPageRichTextBlockGlobalNews.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.startPageRichTextBlockGlobalNews, "startPageRichTextBlockGlobalNews");
      this.startPageRichTextBlockGlobalNews.MainBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
      this.startPageRichTextBlockGlobalNews.Name = "startPageRichTextBlockGlobalNews";
      this.tableLayoutPanel.SetRowSpan(this.startPageRichTextBlockGlobalNews, 2);
      this.startPageRichTextBlockGlobalNews.TitleFont = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold);
      // 
      // startPageRichTextBlockDiagnostics
      // 
      this.startPageRichTextBlockDiagnostics.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("startPageRichTextBlockDiagnostics.Appearance.BackColor")));
      this.startPageRichTextBlockDiagnostics.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.startPageRichTextBlockDiagnostics, "startPageRichTextBlockDiagnostics");
      this.startPageRichTextBlockDiagnostics.MainBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
      this.startPageRichTextBlockDiagnostics.Name = "startPageRichTextBlockDiagnostics";
      this.startPageRichTextBlockDiagnostics.TitleFont = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold);
      // 
      // startPageRichTextBlockAnnouncements
      // 
      this.startPageRichTextBlockAnnouncements.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("startPageRichTextBlockAnnouncements.Appearance.BackColor")));
      this.startPageRichTextBlockAnnouncements.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.startPageRichTextBlockAnnouncements, "startPageRichTextBlockAnnouncements");
      this.startPageRichTextBlockAnnouncements.MainBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
      this.startPageRichTextBlockAnnouncements.Name = "startPageRichTextBlockAnnouncements";
      this.startPageRichTextBlockAnnouncements.TitleFont = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Bold);
      // 
      // StartPageControl
      // 
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("StartPageControl.Appearance.BackColor")));
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("StartPageControl.Appearance.Font")));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Controls.Add(this.tableLayoutPanel);
      this.Name = "StartPageControl";
      resources.ApplyResources(this, "$this");
      this.Load += new System.EventHandler(this.StartPageControl_Load);
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private StartPageRichTextBlock startPageRichTextBlockGlobalNews;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private StartPageRichTextBlock startPageRichTextBlockAnnouncements;
    private StartPageRichTextBlock startPageRichTextBlockDiagnostics;
  }
}
