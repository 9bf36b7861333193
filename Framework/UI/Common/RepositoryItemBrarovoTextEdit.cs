using DevExpress.XtraEditors.Repository;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// The settings of the program's text editor.
    /// </summary>
    public class RepositoryItemBrarovoTextEdit : RepositoryItemTextEdit
    {
        public DataType DataType { get; set; }

        public bool AllowNegativNumber { get; set; }

        public decimal MaxDecimalValue { get; set; }

        public decimal MinDecimalValue { get; set; }

        public bool ClearValueOnProprtiesChange { get; set; }

        public string ErrorCaption { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Selects the whole text when the editor gets the focus.
        /// </summary>
        public bool SelectAllOnEnter { get; set; }
    }
}
