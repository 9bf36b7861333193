// Stand-in for the DevExpress WinForms controls: the input mask of a text editor.
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask;

public class MaskProperties
{
    public string EditMask { get; set; }

    public MaskType MaskType { get; set; } = MaskType.None;

    /// <summary>True when the text is allowed: only RegEx masks are checked, against the whole text.</summary>
    internal bool Accepts(string text) => MaskType != MaskType.RegEx || string.IsNullOrEmpty(EditMask)
        || Regex.IsMatch(text, "^(?:" + EditMask + ")$");
}
