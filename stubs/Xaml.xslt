<?xml version="1.0"?>
<!-- Stands in for the phone SDK's XAML code generator: a field for each x:Name and InitializeComponent(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <xsl:output method="text"/>
  <xsl:param name="uri"/>
  <xsl:template match="/*">
    <xsl:variable name="class">
      <xsl:call-template name="last"><xsl:with-param name="name" select="@x:Class"/></xsl:call-template>
    </xsl:variable>
namespace <xsl:value-of select="substring(@x:Class, 1, string-length(@x:Class) - string-length($class) - 1)"/>
{
    partial class <xsl:value-of select="$class"/>
    {<xsl:for-each select="//*[@x:Name]">
        internal <xsl:call-template name="type"/><xsl:value-of select="concat(' ', @x:Name)"/>;</xsl:for-each>

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("<xsl:value-of select="$uri"/>", System.UriKind.Relative));<xsl:for-each select="//*[@x:Name]">
            this.<xsl:value-of select="@x:Name"/> = (<xsl:call-template name="type"/>)FindName("<xsl:value-of select="@x:Name"/>");</xsl:for-each>
        }
    }
}
</xsl:template>
  <xsl:template name="last">
    <xsl:param name="name"/>
    <xsl:choose>
      <xsl:when test="contains($name, '.')">
        <xsl:call-template name="last"><xsl:with-param name="name" select="substring-after($name, '.')"/></xsl:call-template>
      </xsl:when>
      <xsl:otherwise><xsl:value-of select="$name"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
  <xsl:template name="type">
    <xsl:choose>
      <xsl:when test="starts-with(namespace-uri(), 'clr-namespace:')">
        <xsl:value-of select="substring-before(concat(substring-after(namespace-uri(), 'clr-namespace:'), ';'), ';')"/>
      </xsl:when>
      <xsl:otherwise>System.Windows.Controls</xsl:otherwise>
    </xsl:choose>.<xsl:value-of select="local-name()"/>
  </xsl:template>
</xsl:stylesheet>
