/*
 * JSON settings shape behind the PlayerModifier config and its patch.
 */
namespace Eltavan.Tweaker.DataTransfer
{
    internal class PlayerModifier
    {
        public bool internalEnabled { get; set; }
        public bool CanStealthBhop { get; set; }
    }
}
