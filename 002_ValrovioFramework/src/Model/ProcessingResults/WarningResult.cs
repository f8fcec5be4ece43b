/*
 * A BaseResult kind whose ResultType always reports the fixed label Warning.
 */
namespace Valrovio.Framework.Model.ProcessingResults
{
    public class WarningResult : BaseResult
    {
        public override string ResultType { get { return "Warning"; } }
    }
}
