// Stand-in for the DevExpress WinForms controls: an appearance that the designer serializes.
namespace DevExpress.Utils;

public class SerializableAppearanceObject : AppearanceObject
{
}
