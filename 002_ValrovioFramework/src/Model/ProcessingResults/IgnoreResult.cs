/*
 * Processing result whose ResultType, used in log formats, is "Ignore".
 */
namespace Valrovio.Framework.Model.ProcessingResults
{
    public class IgnoreResult : BaseResult
    {
        public override string ResultType { get { return "Ignore"; } }
    }
}
