/*
 * A BaseResult kind whose ResultType always reports the fixed label Success.
 */
namespace Valrovio.Framework.Model.ProcessingResults
{
    public class SuccessResult : BaseResult
    {
        public override string ResultType { get { return "Success"; } }
    }
}
