<?xml version="1.0" encoding="utf-8"?>
<!-- Renders EventClassificationChart.xml as an HTML table: one row per class. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" />
  <xsl:template match="/EventClassificationChart">
    <html>
      <head><title>Event Classification Chart</title></head>
      <body>
        <h2>Event Classification Chart</h2>
        <table border="1" cellpadding="4">
          <tr><th>Class</th><th>Competitors</th><th>Rated at least</th><th>Ratings awarded</th></tr>
          <xsl:for-each select="Group">
            <tr>
              <td><xsl:value-of select="@Name" /></td>
              <td><xsl:value-of select="@MinCompetitors" /></td>
              <td>
                <xsl:for-each select="Require">
                  <xsl:value-of select="@Count" /> x <xsl:value-of select="@Rating" /> or higher<br />
                </xsl:for-each>
              </td>
              <td>
                <xsl:for-each select="Award">
                  <xsl:value-of select="@From" />-<xsl:value-of select="@To" />: <xsl:value-of select="@Rating" /><br />
                </xsl:for-each>
              </td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
