/*
 * Names two formats; XML has underlying value 0, HTML 1.
 */
namespace Bribelia.Hardwarecheckliste
{
    public enum HardwarechecklisteFormat
    {
        XML,
        HTML
    }
}
