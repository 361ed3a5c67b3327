<?xml version="1.0" encoding="utf-8"?>
<!-- Turns report XML into an HTML page: the chart image named in myImage, when there is one, and
     a table with one column per reportFields child and one row per Job_Acc_Table. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="report">
    <html>
      <body>
        <xsl:if test="string(myImage) != ''">
          <img src="{myImage}"/>
        </xsl:if>
        <table border="1">
          <tr>
            <xsl:for-each select="reportFields/*">
              <th><xsl:value-of select="name()"/></th>
            </xsl:for-each>
          </tr>
          <xsl:for-each select="dataFields/Job_Acc_Table">
            <tr>
              <xsl:for-each select="@*">
                <td><xsl:value-of select="."/></td>
              </xsl:for-each>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
