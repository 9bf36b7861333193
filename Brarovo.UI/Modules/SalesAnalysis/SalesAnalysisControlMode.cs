/*
 * Enumeration with a single member, AbcXyzAnalysis, which is therefore also its default value.
 */
namespace Brarovo.UI.SalesAnalysis
{
    public enum SalesAnalysisControlMode
    {
        AbcXyzAnalysis
    }
}
