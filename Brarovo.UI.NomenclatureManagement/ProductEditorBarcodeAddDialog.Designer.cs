namespace Brarovo.UI.NomenclatureManagement
{
    partial class ProductEditorBarcodeAddDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelBarcode;
        internal Brarovo.Framework.UI.Common.BrarovoTextEdit textEditBarcode;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductEditorBarcodeAddDialog));
            this.labelBarcode = new DevExpress.XtraEditors.LabelControl();
            this.textEditBarcode = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxContainer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxContainer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBarcode
            // 
            resources.ApplyResources(this.labelBarcode, "labelBarcode");
            this.labelBarcode.Name = "labelBarcode";
            // 
            // textEditBarcode
            // 
            this.textEditBarcode.AllowNegativNumber = true;
            this.textEditBarcode.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.textEditBarcode, "textEditBarcode");
            this.textEditBarcode.DataType = Brarovo.Framework.UI.Common.DataType.Text;
            this.textEditBarcode.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.textEditBarcode.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.textEditBarcode.Name = "textEditBarcode";
            this.textEditBarcode.Properties.AllowNegativNumber = true;
            this.textEditBarcode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.textEditBarcode.Properties.Appearance.Options.UseBackColor = true;
            this.textEditBarcode.Properties.ClearValueOnProprtiesChange = false;
            this.textEditBarcode.Properties.DataType = Brarovo.Framework.UI.Common.DataType.Text;
            this.textEditBarcode.Properties.ErrorCaption = resources.GetString("textEditBarcode.Properties.ErrorCaption");
            this.textEditBarcode.Properties.ErrorMessage = resources.GetString("textEditBarcode.Properties.ErrorMessage");
            this.textEditBarcode.Properties.Mask.EditMask = resources.GetString("textEditBarcode.Properties.Mask.EditMask");
            this.textEditBarcode.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditBarcode.Properties.Mask.MaskType")));
            this.textEditBarcode.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.textEditBarcode.Properties.MaxLength = 100;
            this.textEditBarcode.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.textEditBarcode.Properties.SelectAllOnEnter = true;
            this.textEditBarcode.SelectAllOnEnter = true;
            this.textEditBarcode.EditValueChanged += new System.EventHandler(this.textEditBarcode_EditValueChanged);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // comboBoxContainer
            // 
            resources.ApplyResources(this.comboBoxContainer, "comboBoxContainer");
            this.comboBoxContainer.Name = "comboBoxContainer";
            this.comboBoxContainer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxContainer.Properties.Buttons"))))});
            this.comboBoxContainer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ProductEditorBarcodeAddDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxContainer);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.textEditBarcode);
            this.Controls.Add(this.labelBarcode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductEditorBarcodeAddDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEditBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxContainer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxContainer;
        private DevExpress.XtraEditors.LabelControl labelControl1;

    }
}
