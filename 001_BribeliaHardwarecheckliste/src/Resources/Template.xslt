<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" />
  <xsl:template match="/Hardwarecheckliste">
    <html>
      <head>
        <title>Hardwarecheckliste <xsl:value-of select="@Seriennummer" /></title>
      </head>
      <body>
        <h1>Hardwarecheckliste <xsl:value-of select="@Seriennummer" /></h1>
        <table>
          <tr><th>Seriennummer</th><td><xsl:value-of select="@Seriennummer" /></td></tr>
          <tr><th>Assemblierer</th><td><xsl:value-of select="@Assemblierer" /></td></tr>
          <tr><th>Assemblierungsdatum</th><td><xsl:value-of select="@Assemblierungsdatum" /></td></tr>
          <tr><th>Kunde</th><td><xsl:value-of select="@Kunde" /></td></tr>
        </table>
        <h2>Hardware</h2>
        <table border="1">
          <tr><th>Artikelnr.</th><th>Kategorie</th><th>Hersteller</th><th>Modell</th><th>Seriennummer</th></tr>
          <xsl:for-each select="Hardware/HardwareKomponente">
            <tr>
              <td><xsl:value-of select="@Artikelnr" /></td>
              <td><xsl:value-of select="@Kategorie" /></td>
              <td><xsl:value-of select="@Hersteller" /></td>
              <td><xsl:value-of select="@Modell" /></td>
              <td><xsl:value-of select="@Seriennummer" /></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Software</h2>
        <table border="1">
          <tr><th>Bezeichnung</th><th>Produktkey</th></tr>
          <xsl:for-each select="Software/SoftwareKomponente">
            <tr>
              <td><xsl:value-of select="@Bezeichnung" /></td>
              <td><xsl:value-of select="@ProduktKey" /></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
