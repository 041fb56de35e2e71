using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EConTech.Windows.MACUI;
using VU_MeterLibrary;
using Xunit;

/// <summary>Os trabalhos da janela que nao precisam do processador.</summary>
public class TelaTestes
{
    [Fact]
    public void Inicio_TextosMedidoresEBloqueio()
    {
        using (Janela j = new Janela())
        {
            Assert.Same(j.C<TabPage>("tabInicial"), j.Pagina);
            Label bloqueado = j.C<Label>("lbBloqueado");
            Assert.True(bloqueado.Visible);
            Assert.Equal(Janela.Recurso("txtVisualizationModeWarning"), bloqueado.Text);
            Assert.Equal(Janela.Recurso("btn_btnEthernetConnect"), j.C<Button>("btnEthernetConnect").Text);
            Assert.Equal(Janela.Recurso("labelConexaoIP"), j.C<Label>("labelConexaoIP").Text);
            foreach (string travado in new[] { "button14", "button22", "button38", "picInput", "btnMainEntradas", "pictureBox12" })
                Assert.False(j.C<Control>(travado).Enabled, travado);
            foreach (string escondido in new[] { "button13", "button16", "button42", "btnSalvarPreset", "btExportFabrica" })
                Assert.False(j.C<Control>(escondido).Visible, escondido);
            Assert.Equal(30, j.C<VuMeter>("vuMeter1").Level);
            Assert.Equal(0, j.C<VuMeter>("vuMeter2").Level);
            Assert.Same(j.C<Bitmap>("bitInputNormal"), j.C<PictureBox>("picInput").Image);
            Assert.Same(j.C<Bitmap>("bitPrincipalMpx"), j.C<PictureBox>("pictureBox12").Image);
        }
    }
}
