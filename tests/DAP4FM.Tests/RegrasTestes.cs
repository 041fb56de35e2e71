/*
 * Checks how register loads reach the window's controls and how the meter refresh reads its data
 * words. The Registros tests pass an address and a value through Carrega to
 * atualizaComponenteVisual, then read the slider, radio button, check box, combo box or picture
 * that the address drives. In some tests the order of loads matters, because a later load must
 * leave an earlier setting alone. The Medidores tests first write 32-bit words into the memory
 * returned by Palavras and only then call atualizaVU, so the readings come from that memory. Every
 * test builds its own Janela inside a using block, so no state passes between tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EConTech.Windows.MACUI;
using VU_MeterLibrary;
using Xunit;

/// <summary>As regras de atualizaComponenteVisual (registro -> controle) e de atualizaVU.</summary>
public class RegrasTestes
{
    /// <summary>
    /// Sends one address and raw value to atualizaComponenteVisual; every Registros test goes
    /// through this helper.
    /// </summary>
    private static void Carrega(Janela j, int endereco, int valor)
    {
        j.Chama("atualizaComponenteVisual", endereco, valor);
    }

    [Fact]
    public void Registros_DeslocamentosEscalasEEnderecosDesconhecidos()
    {
        using (Janela j = new Janela())
        {
            // Reads the current Value of a named MACTrackBar, so each load can be checked against
            // the position it must leave.
            Func<string, int> barra = nome => j.C<MACTrackBar>(nome).Value;
            // Address 53768 with 27 is expected to leave the analog input volume at 0, while 37423
            // with 5 sets tbLTrim to -5, so that address inverts the sign.
            Carrega(j, 53768, 27);
            Assert.Equal(0, barra("tbVolumeInputAnalog"));
            Carrega(j, 37423, 5);
            Assert.Equal(-5, barra("tbLTrim"));
            // Loading 0 at 37427 must keep the -5 from the earlier load, while a nonzero value
            // such as 3 is written as it is.
            Carrega(j, 37427, 0);
            Assert.Equal(-5, barra("tbLTrim"));
            Carrega(j, 37427, 3);
            Assert.Equal(3, barra("tbLTrim"));
            // Scaled cases: 41 at 41475 is expected as 20, and 100 at 45595 is expected as 50.
            Carrega(j, 41475, 41);
            Assert.Equal(20, barra("tbMulSlowPeakReleaseLow"));
            Carrega(j, 45595, 100);
            Assert.Equal(50, barra("tbLimiterDecayHI"));
            Carrega(j, 49696, 25);
            Assert.Equal(5, barra("tbPreEnfaseFixaSelect"));
            // A negative load of -14 at 49675 is expected to leave the bypass volume at 0.
            Carrega(j, 49675, -14);
            Assert.Equal(0, barra("tbVolumeByPass"));
            // For tbAGCxcorrValue, 12 becomes -12, but 0 must land on the slider's own Minimum
            // rather than on 0.
            Carrega(j, 37415, 12);
            Assert.Equal(-12, barra("tbAGCxcorrValue"));
            Carrega(j, 37415, 0);
            Assert.Equal(j.C<MACTrackBar>("tbAGCxcorrValue").Minimum, barra("tbAGCxcorrValue"));
            Carrega(j, 37384, -30);
            Assert.Equal(30, barra("tbAgcLowIdleLevel"));
            Carrega(j, 37383, 10);
            Assert.Equal(41, barra("tbAgcIdleAttack"));
            Carrega(j, 41529, -40);
            Assert.Equal(-40, barra("tbGateGateThreshold"));
            // The order is part of the check: the later 0x040000 at 49685 must select rbDLR_LPR
            // without moving tbDRVolume off -60.
            Carrega(j, 49666, -60);
            Carrega(j, 49685, 0x040000);
            Assert.True(j.C<RadioButton>("rbDLR_LPR").Checked);
            Assert.Equal(-60, barra("tbDRVolume"));
            // An address that no control uses must pass without an exception; no assertion follows
            // it.
            Carrega(j, 12345, 7);
        }
    }

    [Fact]
    public void Registros_EmpacotadosEmBitsEBytes()
    {
        using (Janela j = new Janela())
        {
            // Reads Checked from whichever kind of button the name resolves to, so radio buttons
            // and check boxes share one helper.
            Func<string, bool> marcado = nome => j.C<ButtonBase>(nome) is RadioButton ? j.C<RadioButton>(nome).Checked : j.C<CheckBox>(nome).Checked;
            // 0x010301 holds the bytes 0x01, 0x03 and 0x01. Together they must select AES/EBU
            // entry, analog mono R and digital mono L+R, set vuDigital to 1 and switch the input
            // block picture to bitBlocoEntrada2.
            Carrega(j, 37425, 0x010301);
            Assert.True(marcado("rbEntradaAesEbu") && marcado("rbInputAnalogMonoR") && marcado("rbInputDigitalMonoLR"));
            Assert.Equal(1, j.C<VuMeter>("vuDigital").Level);
            Assert.Same(j.C<Bitmap>("bitBlocoEntrada2"), j.C<PictureBox>("picBlocoEntrada").Image);
            // With 0x000700 the entry moves to analog, the digital mode moves to stereo and
            // vuDigital goes back to 0, while the analog mode stays mono R.
            Carrega(j, 37425, 0x000700);
            Assert.True(marcado("rbEntradaAnalogica") && marcado("rbInputAnalogMonoR") && marcado("rbInputDigitalStereo"));
            Assert.Equal(0, j.C<VuMeter>("vuDigital").Level);

            Carrega(j, 37449, 0x030102);
            Assert.True(marcado("rbEnhancerLowFc2") && marcado("rbEnhancerMidFc1") && marcado("rbEnhancerHighFc3"));
            // The filter register packs two settings: 0x0204 gives combo index 3 and checks
            // cbFiltrosPR, 0x0500 keeps index 3 but clears the box, and 0x0400 brings the index to
            // 0.
            Carrega(j, 37424, 0x0204);
            Assert.Equal(3, j.C<ComboBox>("cbInputFilters").SelectedIndex);
            Assert.True(marcado("cbFiltrosPR"));
            Carrega(j, 37424, 0x0500);
            Assert.Equal(3, j.C<ComboBox>("cbInputFilters").SelectedIndex);
            Assert.False(marcado("cbFiltrosPR"));
            Carrega(j, 37424, 0x0400);
            Assert.Equal(0, j.C<ComboBox>("cbInputFilters").SelectedIndex);
            // 4 at 37414 checks rbFilter200 and 9 unchecks it; 5 at 37420 puts the low-pass combo
            // at index 0.
            Carrega(j, 37414, 4);
            Assert.True(marcado("rbFilter200"));
            Carrega(j, 37414, 9);
            Assert.False(marcado("rbFilter200"));
            Carrega(j, 37420, 5);
            Assert.Equal(0, j.C<ComboBox>("cbInputLowPassFilter").SelectedIndex);

            // Selecting the output monitor tab first matters because a WinForms control reports
            // Visible as false while its page is hidden, so the later Visible checks could not
            // read true.
            j.C<TabControl>("Menu").SelectedTab = j.C<TabPage>("tabSaidaMonitor");
            // 0x0219 must select rbPreEnfase50, check and hide the deemphasis box, turn processor
            // bypass on, pick mono L, set the monitor filter to index 1 and show bitBlocoSaida4.
            Carrega(j, 49688, 0x0219);
            Assert.True(marcado("rbPreEnfase50") && marcado("cbDeEnfaseON") && marcado("rbBPProcessadorON") && marcado("rbLR_MonoL"));
            Assert.False(j.C<CheckBox>("cbDeEnfaseON").Visible);
            Assert.Equal(1, j.C<ComboBox>("cbOutputFilterMonitor").SelectedIndex);
            Assert.Same(j.C<Bitmap>("bitBlocoSaida4"), j.C<PictureBox>("picBlocoSaida2").Image);
            // 0x0001 alone makes the deemphasis box visible again.
            Carrega(j, 49688, 0x0001);
            Assert.True(j.C<CheckBox>("cbDeEnfaseON").Visible);
            // 0x0004 selects rbPreEnfase75, bypass off and stereo, and both hides and unchecks the
            // deemphasis box.
            Carrega(j, 49688, 0x0004);
            Assert.True(marcado("rbPreEnfase75") && marcado("rbBPProcessadorOFF") && marcado("rbLR_Stereo"));
            Assert.False(j.C<CheckBox>("cbDeEnfaseON").Visible || marcado("cbDeEnfaseON"));
            Assert.Equal(0, j.C<ComboBox>("cbOutputFilterMonitor").SelectedIndex);
            // -1, with every bit set, must still leave rbPreEnfase75 selected.
            Carrega(j, 49688, -1);
            Assert.True(marcado("rbPreEnfase75"));

            // Value 2 selects the R hold and the soft enhancer. At 45577, -70 mutes the second
            // limiter and -10 does not. 2 at 49712 picks MPX mono, and 5 at 49719 checks
            // cbSafetyTX.
            Carrega(j, 37390, 2);
            Assert.True(marcado("radioGHholdR") && !marcado("radioGHhold1"));
            Carrega(j, 37459, 2);
            Assert.True(marcado("cbEnhancerSoft") && !marcado("cbEnhancerHold"));
            Carrega(j, 45577, -70);
            Assert.True(marcado("cbLimiter2Mute"));
            Carrega(j, 45577, -10);
            Assert.False(marcado("cbLimiter2Mute"));
            Carrega(j, 49712, 2);
            Assert.True(marcado("rbMPX") && marcado("rbMpxMono"));
            Carrega(j, 49719, 5);
            Assert.True(marcado("cbSafetyTX"));
        }
    }

    [Fact]
    public void Registros_FigurasDeBypass()
    {
        using (Janela j = new Janela())
        {
            // Loading 1 at the AGC and multiband bypass addresses and 0 at the limiter address
            // switches each block picture. 1 at 37458 turns the enhancer bypass on with its first
            // block picture.
            Carrega(j, 37389, 1);
            Assert.Same(j.C<Bitmap>("bitBlocoAgc2"), j.C<PictureBox>("picBlocoAgc").Image);
            Carrega(j, 41484, 1);
            Assert.Same(j.C<Bitmap>("bitBlocoMult2"), j.C<PictureBox>("picBlocoMult").Image);
            Carrega(j, 45575, 0);
            Assert.Same(j.C<Bitmap>("bitBlocoLimiter1"), j.C<PictureBox>("picBlocoLimiter").Image);
            Carrega(j, 37458, 1);
            Assert.True(j.C<RadioButton>("rbEnhancerBypassON").Checked);
            Assert.Same(j.C<Bitmap>("bitBlocoEnhancer1"), j.C<PictureBox>("picBlocoEnhancer").Image);
            // atualizaBP then has to show the blinking image for AGC and multiband, the two stages
            // left in bypass, and the normal image for the limiter.
            j.Chama("atualizaBP");
            Assert.Same(j.C<Bitmap>("bitAgcPisca"), j.C<PictureBox>("picAgc").Image);
            Assert.Same(j.C<Bitmap>("bitMultPisca"), j.C<PictureBox>("picMult").Image);
            Assert.Same(j.C<Bitmap>("bitLimiterNormal"), j.C<PictureBox>("picLimiter").Image);
        }
    }

    /// <summary>
    /// Returns the pointer kept in the uValorArm field of the window's envio object, read by
    /// reflection. Tests write the data words there with Marshal.WriteInt32 at byte offset 4 × word
    /// index before calling atualizaVU.
    /// </summary>
    private static IntPtr Palavras(Janela j)
    {
        object envio = j.C<object>("envio");
        return (IntPtr)envio.GetType().GetField("uValorArm").GetValue(envio);
    }

    [Fact]
    public void Medidores_BytesDasPalavrasELeds()
    {
        using (Janela j = new Janela())
        {
            IntPtr palavras = Palavras(j);
            // Bytes are stored little-endian, so word 0 = 0x7F10F005 holds 0x05, 0xF0, 0x10 and
            // 0x7F from low to high. Read as signed bytes, they give vuAgcYnR 5, vuAgcYnL -16 and
            // the input meters 16 and 127.
            Marshal.WriteInt32(palavras, 0, 0x7F10F005);
            Marshal.WriteInt32(palavras, 4, 0x10080402);
            Marshal.WriteInt32(palavras, 6 * 4, 0x40001A02);
            // Word 9 = 0x80F00000 carries 0xF0 and 0x80 in its upper bytes, expected as -16 on
            // vuMeter6 and -128 on vuMeter5. Word 6 gives 0x1A, or 26, to vuMultXnR.
            Marshal.WriteInt32(palavras, 9 * 4, unchecked((int)0x80F00000));
            // Word 14 = 0x0A has bits 1 and 3 set, matching the expected 0, 1, 0, 1 on imgLim1 to
            // imgLim4.
            Marshal.WriteInt32(palavras, 14 * 4, 0x0A);
            Func<string, int> nivel = nome => j.C<VuMeter>(nome).Level;
            // The input selection decides which meter pair shows word 0: in analog mode vuMeter19
            // and vuMeter18 mirror it, and vuMeter50 and vuMeter49 stay at 0.
            j.C<RadioButton>("rbEntradaAnalogica").Checked = true;
            j.Chama("atualizaVU", 0u);
            Assert.Equal(new[] { 16, 127, 16, 127, 0, 0, 5, -16 }, new[] { "vuMeter2", "vuMeter3", "vuMeter19", "vuMeter18", "vuMeter50", "vuMeter49", "vuAgcYnR", "vuAgcYnL" }.Select(nivel));
            Assert.Equal(new[] { -128, -16, 26, 0 }, new[] { "vuMeter5", "vuMeter6", "vuMultXnR", "vuMultXnL" }.Select(nivel));
            Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { "imgLim1", "imgLim2", "imgLim3", "imgLim4" }.Select(nivel));
            Assert.Equal(new[] { 0, 1, 1, 1, 1, 1, 1 }, new[] { "imgOverIL", "imgOverIR", "imgGate", "imgHRAgc1", "imgHAgc2", "imgHAgc3", "ledAGC4xcorr" }.Select(nivel));

            // Switching to AES/EBU moves those readings to vuMeter50 and vuMeter49 and zeroes the
            // other pair, and clearing word 14 turns imgLim2 off.
            j.C<RadioButton>("rbEntradaAesEbu").Checked = true;
            Marshal.WriteInt32(palavras, 14 * 4, 0);
            j.Chama("atualizaVU", 0u);
            Assert.Equal(new[] { 16, 127, 0, 0, 0 }, new[] { "vuMeter50", "vuMeter49", "vuMeter19", "vuMeter18", "imgLim2" }.Select(nivel));
        }
    }

    [Fact]
    public void Medidores_TaxaDeAmostragem()
    {
        using (Janela j = new Janela())
        {
            IntPtr palavras = Palavras(j);
            // Each pair gives the value for the second byte of word 2 and the label that
            // atualizaVU must show. 192 gives 32kHz and 139 gives 44.1kHz, while 100 and 0 give
            // "--".
            foreach (Tuple<int, string> faixa in new[] { Tuple.Create(192, "32kHz"), Tuple.Create(139, "44.1kHz"),
                Tuple.Create(128, "48kHz"), Tuple.Create(70, "88.2kHz"), Tuple.Create(64, "96kHz"),
                Tuple.Create(35, "176.4kHz"), Tuple.Create(32, "192kHz"), Tuple.Create(100, "--"), Tuple.Create(0, "--") })
            {
                Marshal.WriteInt32(palavras, 2 * 4, faixa.Item1 << 8);
                j.Chama("atualizaVU", 0u);
                Assert.Equal(faixa.Item2, j.C<Label>("lbDigitalSampleRate").Text);
            }
        }
    }
}
