using DevExpress.XtraGrid.Columns;

namespace Brarovo.UI.Common.Controls.BrarovoGrid
{
    public class BrarovoGridColumn : GridColumn
    {
        /// <summary>
        /// The id of the data the column shows, for columns made from data; null otherwise.
        /// </summary>
        public string BoundedDataId { get; set; }
    }
}
