/*
 * Int-backed pages of a keyboard control, with the blank page first at 0.
 */
namespace CfmUI.Dialogs
{
    public enum KEYBOARD_CTL_PAGES : int
    {
        PAGE_BLANK,
        PAGE_KEYBOARD,
        PAGE_DATE,
        PAGE_TIME,
        PAGE_PREVIEW,
    }
}
