/*
 * JSON settings shape for the expedition result page texts.
 */
namespace Eltavan.Tweaker.DataTransfer
{
    internal class PageExpeditionResult
    {
        public bool internalEnabled { get; set; }
        public string Fail { get; set; }
        public string Success { get; set; }
    }
}
