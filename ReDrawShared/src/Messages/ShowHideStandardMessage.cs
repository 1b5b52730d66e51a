/*
 * Message with one flag: true to show, false to hide.
 */
namespace ReDraw.Shared.Messages
{
    public class ShowHideStandardMessage
    {
        public bool IsShow { get; }

        public ShowHideStandardMessage(bool isShow)
        {
            IsShow = isShow;
        }
    }
}
