/*
 * A DevExpress text editor whose own settings live in a RepositoryItemBrarovoTextEdit.
 * CreateRepositoryItem makes that type, the new Properties casts to it, and the editor's extra
 * properties read and write straight through to it. When the control is entered it can select all
 * of its text.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.Framework.UI.Common
{
    /// <summary>
    /// The program's text editor.
    /// </summary>
    public class BrarovoTextEdit : TextEdit
    {
        /// <summary>
        /// The cast holds because CreateRepositoryItem returns a RepositoryItemBrarovoTextEdit. A
        /// subclass whose override returned another type would make this getter throw.
        /// </summary>
        public new RepositoryItemBrarovoTextEdit Properties
        {
            get { return (RepositoryItemBrarovoTextEdit)base.Properties; }
        }

        public DataType DataType
        {
            get { return Properties.DataType; }
            set { Properties.DataType = value; }
        }

        public bool AllowNegativNumber
        {
            get { return Properties.AllowNegativNumber; }
            set { Properties.AllowNegativNumber = value; }
        }

        public DefaultBoolean AllowNullInput
        {
            get { return Properties.AllowNullInput; }
            set { Properties.AllowNullInput = value; }
        }

        public decimal MaxDecimalValue
        {
            get { return Properties.MaxDecimalValue; }
            set { Properties.MaxDecimalValue = value; }
        }

        public decimal MinDecimalValue
        {
            get { return Properties.MinDecimalValue; }
            set { Properties.MinDecimalValue = value; }
        }

        public bool SelectAllOnEnter
        {
            get { return Properties.SelectAllOnEnter; }
            set { Properties.SelectAllOnEnter = value; }
        }

        protected override RepositoryItemTextEdit CreateRepositoryItem()
        {
            return new RepositoryItemBrarovoTextEdit();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // SelectAll runs after base.OnEnter, so it works on the state the base has already set
            // up. With the flag off, the base's caret placement stays as it is.
            if (SelectAllOnEnter)
            {
                SelectAll();
            }
        }
    }
}
