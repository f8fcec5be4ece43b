/*
 * Processing result whose ResultType, used in log formats, is "Error".
 */
namespace Valrovio.Framework.Model.ProcessingResults
{
    public class ErrorResult : BaseResult
    {
        public override string ResultType { get { return "Error"; } }
    }
}
