/*
 * Editor kind: regular element or archive element.
 */
namespace CfmUI.MaintanceMain
{
    public enum ECfmEditorSpecialization
    {
        RegularElement,
        ArchiveElement,
    }
}
