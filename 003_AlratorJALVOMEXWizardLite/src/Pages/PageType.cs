/*
 * Names the three wizard pages: sign post, pairing and settings.
 */
namespace Alrator.JALVOMEX.Wizard.Lite.Pages
{
    public enum PageType
    {
        SignPost,
        Pairing,
        Settings
    }
}
