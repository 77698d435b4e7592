/*
 * Holds one article's number, category, manufacturer and model as plain strings, copied whole on
 * assignment.
 */
namespace Bribelia.Hardwarecheckliste
{
    struct Artikel
    {
        public string ArtikelNr { get; set; }
        public string Kategorie { get; set; }
        public string Hersteller { get; set; }
        public string Modell { get; set; }
    }
}
