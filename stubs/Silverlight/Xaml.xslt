<!-- Stands in for Silverlight's XAML compiler. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
    <xsl:output method="text" />
    <xsl:template match="/*">
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace <xsl:value-of select="substring-before(@x:Class, '.')" /> {
    public partial class <xsl:value-of select="substring-after(@x:Class, '.')" /> {
        <xsl:for-each select="//*[@x:Name]">internal <xsl:value-of select="concat(local-name(), ' ', @x:Name)" /> => (<xsl:value-of select="local-name()" />)FindName("<xsl:value-of select="@x:Name" />");
        </xsl:for-each>
        public void InitializeComponent() {
            Application.LoadComponent(this, new Uri("/<xsl:value-of select="substring-before(@x:Class, '.')" />;component/<xsl:value-of select="substring-after(@x:Class, '.')" />.xaml", UriKind.Relative));
        }
        <xsl:if test="local-name() = 'Application'">
        public static void Main() {
            new <xsl:value-of select="substring-after(@x:Class, '.')" />().Run();
        }
        </xsl:if>
    }
}
    </xsl:template>
</xsl:stylesheet>
