<?xml version="1.0" encoding="UTF-8"?>
<!--
  Original string (cadena original) of a withholding document (Retenciones 1.0), built from the
  SAT's rules: the values follow the node order of the document and, within each node, the
  attribute order the rules give; each value has its whitespace normalized and is preceded by |;
  the string starts and ends with ||. A required attribute is always written, an optional one only
  when it is present. Sello, NumCert and Cert are not part of it. Complements are not covered.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:retenciones="http://www.sat.gob.mx/esquemas/retencionpago/1">
  <xsl:output method="text" version="1.0" encoding="UTF-8" indent="no"/>

  <xsl:template match="/">|<xsl:apply-templates select="retenciones:Retenciones"/>||</xsl:template>

  <xsl:template name="Requerido">
    <xsl:param name="valor"/>|<xsl:value-of select="normalize-space($valor)"/>
  </xsl:template>

  <xsl:template name="Opcional">
    <xsl:param name="valor"/>
    <xsl:if test="$valor">|<xsl:value-of select="normalize-space($valor)"/></xsl:if>
  </xsl:template>

  <xsl:template match="retenciones:Retenciones">
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@Version"/></xsl:call-template>
    <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@FolioInt"/></xsl:call-template>
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@FechaExp"/></xsl:call-template>
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@CveRetenc"/></xsl:call-template>
    <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@DescRetenc"/></xsl:call-template>
    <xsl:apply-templates select="retenciones:Emisor"/>
    <xsl:apply-templates select="retenciones:Receptor"/>
    <xsl:apply-templates select="retenciones:Periodo"/>
    <xsl:apply-templates select="retenciones:Totales"/>
  </xsl:template>

  <xsl:template match="retenciones:Emisor">
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@RFCEmisor"/></xsl:call-template>
    <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@NomDenRazSocE"/></xsl:call-template>
    <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@CURPE"/></xsl:call-template>
  </xsl:template>

  <xsl:template match="retenciones:Receptor">
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@Nacionalidad"/></xsl:call-template>
    <xsl:for-each select="retenciones:Nacional">
      <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@RFCRecep"/></xsl:call-template>
      <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@NomDenRazSocR"/></xsl:call-template>
      <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@CURPR"/></xsl:call-template>
    </xsl:for-each>
    <xsl:for-each select="retenciones:Extranjero">
      <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@NumRegIdTrib"/></xsl:call-template>
      <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@NomDenRazSocR"/></xsl:call-template>
    </xsl:for-each>
  </xsl:template>

  <xsl:template match="retenciones:Periodo">
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@MesIni"/></xsl:call-template>
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@MesFin"/></xsl:call-template>
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@Ejerc"/></xsl:call-template>
  </xsl:template>

  <xsl:template match="retenciones:Totales">
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@montoTotOperacion"/></xsl:call-template>
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@montoTotGrav"/></xsl:call-template>
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@montoTotExent"/></xsl:call-template>
    <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@montoTotRet"/></xsl:call-template>
    <xsl:for-each select="retenciones:ImpRetenidos">
      <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@BaseRet"/></xsl:call-template>
      <xsl:call-template name="Opcional"><xsl:with-param name="valor" select="@Impuesto"/></xsl:call-template>
      <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@montoRet"/></xsl:call-template>
      <xsl:call-template name="Requerido"><xsl:with-param name="valor" select="@TipoPagoRet"/></xsl:call-template>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
