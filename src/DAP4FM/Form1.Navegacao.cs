/*
 * Handles page navigation on the main window, builds small command packets for the device, and
 * fills byte buffers used as text. Navigation handlers select a page of the Menu tab control and
 * then repaint the navigation pictures: clearTabs resets them, the handler highlights the chosen
 * picture, and atualizaBP reapplies the images and messages for stages in bypass. Several handlers
 * first check Module1.bFlagAtualizaPreset; when it is set they call lePreset and show
 * tabCarregando instead of the requested page. The packet builders write into buffers the caller
 * supplies. Their layout depends on whether envio reports USB transmission, which adds a leading
 * zero byte.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using EConTech.Windows.MACUI;
using VU_MeterLibrary;
using System.Resources;
using System.Drawing.Printing;
using System.Text;
using System.Diagnostics;

namespace DAP4FM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the XOR of the first bTam bytes of in_buffer. Traced for bTam = 3: xor = b0,
        /// then xor ^= b1, and the loop runs once with nPos = 2, giving b0^b1^b2. For bTam = 2 the
        /// loop is skipped and the result is b0^b1. The first two bytes are read before bTam is
        /// tested, so callers pass at least 2.
        /// </summary>
        unsafe private byte check(byte* in_buffer, byte bTam)
        {
            byte xorDatas = in_buffer[0];

            bTam -= 1;
            byte tmpData = in_buffer[1];
            xorDatas = (byte)(xorDatas ^ tmpData);
            bTam -= 1;
            byte nPos = 1;

            while (bTam != 0)
            {
                nPos++;
                tmpData = in_buffer[nPos];
                xorDatas = (byte)(xorDatas ^ tmpData);
                bTam -= 1;
            }

            return xorDatas;
        }

        /// <summary>
        /// Packs each of the first iTam values at byt into two little-endian bytes of soc, so soc
        /// must hold at least 2 * iTam bytes. Bits 16 to 31 of each value are dropped. For example,
        /// 0x00012345 becomes 0x45, 0x23.
        /// </summary>
        unsafe private void convertArrayToInt(byte[] soc, UInt32* byt, int iTam)
        {
            int i;		//indice para buffers

            for (i = 0; i < iTam; ++i)
            {
                // The casts to byte keep bits 0-7 here and bits 8-15 on the next line.
                soc[i * 2] = (byte)byt[i];
                soc[i * 2 + 1] = (byte)(byt[i] >> 8);
            }
        }

        /// <summary>
        /// Builds a command packet from the low 16 bits of iComando. The checksum covers every byte
        /// before it and is followed by a 0 byte, so the buffer needs 5 bytes for USB and 4
        /// otherwise. Example for USB with 0x0312: 00 12 03, then the checksum 00^12^03 = 11, then
        /// 00.
        /// </summary>
        unsafe private void montaPacote(byte* bufTransmissao, uint iComando)
        {
            byte bDados = (byte)iComando;

            if (envio.GetTransmissao() == EnviarPacote.USB)
            {
                // USB packets start with a 0 byte, which shifts the fields one place and adds
                // nothing to the XOR checksum.
                bufTransmissao[0] = 0;
                bufTransmissao[1] = bDados;//comando(bits 0 a 7)
                iComando >>= 8;
                bufTransmissao[2] = (byte)iComando;//sFlag1
                // The checksum must be computed after bytes 0 to 2 are written, because check
                // reads them from the buffer.
                bufTransmissao[3] = check(bufTransmissao, 3);
                bufTransmissao[4] = 0;
            }
            else
            {
                bufTransmissao[0] = bDados;//comando(bits 0 a 7)
                iComando >>= 8;
                bufTransmissao[1] = (byte)iComando;//sFlag1
                // Checksum over the two command bytes only.
                bufTransmissao[2] = check(bufTransmissao, 2);
                bufTransmissao[3] = 0;
            }
        }

        /// <summary>
        /// Builds a command packet followed by seven date and time bytes, copied in the order
        /// given. There is no checksum or trailing zero, so the buffer needs 10 bytes for USB and 9
        /// otherwise.
        /// </summary>
        unsafe private void montaPacoteDataHora(byte* bufTransmissao, uint iComando, byte seg, byte min, byte hora, byte dia, byte diasem, byte mes, byte ano)
        {
            byte bDados = (byte)iComando;
            // Bit 15 is cleared before the high byte is taken, while bDados was already read
            // above. For example, 0x8105 gives a low byte of 0x05 and a high byte of 0x01.
            iComando &= 0x7FFF;
            if (envio.GetTransmissao() == EnviarPacote.USB)
            {
                bufTransmissao[0] = 0;
                bufTransmissao[1] = bDados;//comando(bits 0 a 7)
                iComando >>= 8;
                bufTransmissao[2] = (byte)iComando;//sFlag1
                bufTransmissao[3] = seg;
                bufTransmissao[4] = min;
                bufTransmissao[5] = hora;
                bufTransmissao[6] = dia;
                bufTransmissao[7] = diasem;
                bufTransmissao[8] = mes;
                bufTransmissao[9] = ano;
            }
            else
            {
                bufTransmissao[0] = bDados;//comando(bits 0 a 7)
                iComando >>= 8;
                bufTransmissao[1] = (byte)iComando;//sFlag1
                bufTransmissao[2] = seg;
                bufTransmissao[3] = min;
                bufTransmissao[4] = hora;
                bufTransmissao[5] = dia;
                bufTransmissao[6] = diasem;
                bufTransmissao[7] = mes;
                bufTransmissao[8] = ano;
            }
        }

        /// <summary>
        /// Clears envio.iConnect on every tick.
        /// </summary>
        private void timerReconnect_Tick(System.Object sender, EventArgs e)//1 seg
        {

            envio.iConnect = 0;
        }

        /// <summary>
        /// Fires once per second. It sets pacoteChegou to 2 only when Module1.bAguardaResposta is
        /// true and the transmission mode is ETH; otherwise it does nothing.
        /// </summary>
        private void timerAlive_Tick(System.Object sender, EventArgs e)//1 seg
        {
            if (Module1.bAguardaResposta)
            {
                if (envio.GetTransmissao() == EnviarPacote.ETH)
                {
                    envio.pacoteChegou = 2;
                }
            }
        }

        /// <summary>
        /// The new value is not passed on; only the track bar that raised the event goes to
        /// preparaEnvioComandoGateHold.
        /// </summary>
        private void tbGateFastPeakAtack_ValueChanged(Object sender, System.Decimal value)
        {
            preparaEnvioComandoGateHold((MACTrackBar)sender);
        }

        /// <summary>
        /// Shows the pressed image of a main-page button chosen by its Tag (0 to 7). Any other
        /// number leaves bitmapImage null, which clears the picture. A non-numeric Tag makes
        /// Convert.ToInt16 throw.
        /// </summary>
        private void btnMainEntradas_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Bitmap bitmapImage = null;
            PictureBox picImagem = (PictureBox)sender;
            switch (Convert.ToInt16(picImagem.Tag.ToString()))
            {
                case 0:
                    bitmapImage = bitPrincipalInputsClick;
                    break;
                case 1:
                    bitmapImage = bitPrincipalAgcClick;
                    break;
                case 2:
                    bitmapImage = bitPrincipalEquClick;
                    break;
                case 3:
                    bitmapImage = bitPrincipalMultClick;
                    break;
                case 4:
                    bitmapImage = bitPrincipalLimClick;
                    break;
                case 5:
                    bitmapImage = bitPrincipalDbcClick;
                    break;
                case 6:
                    bitmapImage = bitPrincipalOutClick;
                    break;
                case 7:
                    bitmapImage = bitPrincipalMpxClick;
                    break;
            }

            picImagem.Image = bitmapImage;
        }

        /// <summary>
        /// Hover counterpart of the MouseDown handler, using the same Tag numbering but the "On"
        /// bitmaps.
        /// </summary>
        private void btnMainEntradas_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Bitmap bitmapImage = null;
            PictureBox picImagem = (PictureBox)sender;
            switch (Convert.ToInt16(picImagem.Tag.ToString()))
            {
                case 0:
                    bitmapImage = bitPrincipalInputsOn;
                    break;
                case 1:
                    bitmapImage = bitPrincipalAgcOn;
                    break;
                case 2:
                    bitmapImage = bitPrincipalEquOn;
                    break;
                case 3:
                    bitmapImage = bitPrincipalMultOn;
                    break;
                case 4:
                    bitmapImage = bitPrincipalLimOn;
                    break;
                case 5:
                    bitmapImage = bitPrincipalDbcOn;
                    break;
                case 6:
                    bitmapImage = bitPrincipalOutOn;
                    break;
                case 7:
                    bitmapImage = bitPrincipalMpxOn;
                    break;
            }

            picImagem.Image = bitmapImage;
        }

        /// <summary>
        /// Restores the resting bitmap when the pointer leaves, using the same Tag numbering. An
        /// unknown Tag clears the image.
        /// </summary>
        private void btnMainEntradas_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Bitmap bitmapImage = null;
            PictureBox picImagem = (PictureBox)sender;
            switch (Convert.ToInt16(picImagem.Tag.ToString()))
            {
                case 0:
                    bitmapImage = bitPrincipalInput;
                    break;
                case 1:
                    bitmapImage = bitPrincipalAgc;
                    break;
                case 2:
                    bitmapImage = bitPrincipalEqu;
                    break;
                case 3:
                    bitmapImage = bitPrincipalMult;
                    break;
                case 4:
                    bitmapImage = bitPrincipalLim;
                    break;
                case 5:
                    bitmapImage = bitPrincipalDbc;
                    break;
                case 6:
                    bitmapImage = bitPrincipalOut;
                    break;
                case 7:
                    bitmapImage = bitPrincipalMpx;
                    break;
            }

            picImagem.Image = bitmapImage;
        }

        /// <summary>
        /// Counts the bytes before the first zero, like a C string length. If dst has no zero byte,
        /// indexing runs past the end and throws IndexOutOfRangeException.
        /// </summary>
        private int retornaTamanho(byte[] src)
        {
            int i = 0;
            while (src[i] != 0)
            {
                i += 1;
            }
            return i;
        }

        /// <summary>
        /// Appends src at the first zero byte of dst and writes the 0x24 marker right after it.
        /// Each char is cut to its low byte. Because the marker is non-zero, the next append starts
        /// after it: with an empty buffer and src "AB", dst becomes 'A','B',0x24, and
        /// retornaTamanho then returns 3.
        /// </summary>
        private void transfereBytes(byte[] dst, string src)
        {
            int i;
            int iPonto = retornaTamanho(dst);
            for (i = 0; i < src.Length; i++)
            {
                dst[i + iPonto] = (byte)src[i];
            }
            dst[i + iPonto] = 0x24;//caractereEletrica- termino e apagar para funcao char
        }

        /// <summary>
        /// Appends CR and LF (13, 10) at the first zero byte. No terminator is written, so later
        /// appends depend on the rest of dst still being zero.
        /// </summary>
        private void pulaAba(byte[] dst)
        {
            int iPonto = retornaTamanho(dst);
            dst[iPonto] = 13;
            dst[iPonto + 1] = 10;
        }

        /// <summary>
        /// Writes the 0x24 marker at the first zero byte of dst.
        /// </summary>
        private void fimArquivo(byte[] dst)
        {
            int iPonto = retornaTamanho(dst);
            dst[iPonto] = 0x24;//caractereEletrica- termino e apagar para funcao char
        }

        /// <summary>
        /// Resets every navigation picture to its unselected state before a handler highlights one.
        /// For the output, AGC, multiband and limiter stages, the blinking variant is used whenever
        /// the OFF radio button is not checked. The input, density and MPX pictures have no such
        /// case. It also shows the limiter mute notice if any of the four limiter mute boxes is
        /// checked.
        /// </summary>
        private void clearTabs()
        {
            //Limiter mute
            if (cbLimiter1Mute.Checked || cbLimiter2Mute.Checked || cbLimiter3Mute.Checked || cbLimiter4Mute.Checked)
            {
                msgLimiterMute.Visible = true;
            }
            else
            {
                msgLimiterMute.Visible = false;
            }
            if (rbBPProcessadorOFF.Checked)
            {
                picOut.Image = bitOutputNormal;
            }
            else
            {
                picOut.Image = bitOutputPisca;
            }
            if (rbAgcBPOFF.Checked)
            {
                picAgc.Image = bitAgcNormal;
            }
            else
            {
                picAgc.Image = bitAgcPisca;
            }
            if (rbMultBPOFF.Checked)
            {
                picMult.Image = bitMultNormal;
            }
            else
            {
                picMult.Image = bitMultPisca;
            }
            if (rbLimBPOFF.Checked)
            {
                picLimiter.Image = bitLimiterNormal;
            }
            else
            {
                picLimiter.Image = bitLimiterPisca;
            }
            picInput.Image = bitInputNormal;
            picDensity.Image = bitDensityNormal;
            picMpx.Image = bitTXNormal;
        }

        /// <summary>
        /// Opens the page chosen by the low seven bits of the picture's Tag; for example, Tag 130
        /// gives 130 &amp; 0x7F = 2, the equalizer page. clearTabs runs first so only the new
        /// page's picture is highlighted. The equalizer case sets no picture.
        /// </summary>
        private void btnMainEntradas_Click(System.Object sender, System.EventArgs e)
        {
            PictureBox picImagem = (PictureBox)sender;
            int bOutRef = Convert.ToInt16(picImagem.Tag.ToString()) & 0x7F;
            clearTabs();
            switch (bOutRef)
            {
                case 0:
                    Menu.SelectedTab = tabEntrada;
                    picInput.Image = bitInputClick;
                    break;
                case 1:
                    Menu.SelectedTab = tabAgc;
                    picAgc.Image = bitAgcClick;
                    break;
                case 2:
                    Menu.SelectedTab = tabEqualizador;
                    break;
                case 3:
                    Menu.SelectedTab = tabMultibanda;
                    picMult.Image = bitMultClick;
                    break;
                case 4:
                    Menu.SelectedTab = tabLimiter;
                    picLimiter.Image = bitLimiterClick;
                    break;
                case 5:
                    Menu.SelectedTab = tabDualBandClipper;
                    picDensity.Image = bitDensityClick;
                    break;
                case 6:
                    Menu.SelectedTab = tabSaidaMonitor;
                    picOut.Image = bitOutputClick;
                    break;
                case 7:
                    Menu.SelectedTab = tabSaidaTX;
                    picMpx.Image = bitTXClick;
                    break;
            }
        }

        /// <summary>
        /// While a preset update is pending, reads the preset and shows the loading page instead of
        /// going back. Otherwise it shows the start page. atualizaBP then clearTabs leave every
        /// picture unselected, apart from bypassed stages.
        /// </summary>
        private void btnBack_Click(System.Object sender, System.EventArgs e)
        {
            if (Module1.bFlagAtualizaPreset)
            {
                lePreset();
                Menu.SelectedTab = tabCarregando;
            }
            else
            {
                Menu.SelectedTab = tabInicial;
                atualizaBP();
                clearTabs();
            }
        }

        /// <summary>
        /// The page is selected before atualizaBP runs, because atualizaBP checks Menu.SelectedTab
        /// to decide which picture stays highlighted. atualizaBP also replaces the highlight with
        /// the blinking image when this stage is in bypass.
        /// </summary>
        private void button9_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabAgc;
            clearTabs();
            picAgc.Image = bitAgcClick;
            atualizaBP();
        }

        private void button6_Click_1(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabEntrada;
            clearTabs();
            picInput.Image = bitInputClick;
            atualizaBP();
        }

        private void button27_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabAgc;
            clearTabs();
            picAgc.Image = bitAgcClick;
            atualizaBP();
        }

        /// <summary>
        /// Unlike the other page buttons, this one sets no highlight and does not call atualizaBP.
        /// </summary>
        private void button28_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabEqualizador;
            clearTabs();
        }

        private void button29_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabMultibanda;
            clearTabs();
            picMult.Image = bitMultClick;
            atualizaBP();
        }

        /// <summary>
        /// Same behaviour as button28_Click.
        /// </summary>
        private void button15_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabEqualizador;
            clearTabs();
        }

        private void button30_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabLimiter;
            clearTabs();
            picLimiter.Image = bitLimiterClick;
            atualizaBP();
        }

        private void button31_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabMultibanda;
            clearTabs();
            picMult.Image = bitMultClick;
            atualizaBP();
        }

        private void button11_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabDualBandClipper;
            clearTabs();
            picDensity.Image = bitDensityClick;
            atualizaBP();
        }

        private void button17_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabLimiter;
            clearTabs();
            picLimiter.Image = bitLimiterClick;
            atualizaBP();
        }

        private void button12_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabSaidaMonitor;
            clearTabs();
            picOut.Image = bitOutputClick;
            atualizaBP();
        }

        private void button32_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabSaidaTX;
            clearTabs();
            picMpx.Image = bitTXClick;
            atualizaBP();
        }

        private void button18_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabDualBandClipper;
            clearTabs();
            picDensity.Image = bitDensityClick;
            atualizaBP();
        }

        private void button19_Click(System.Object sender, System.EventArgs e)
        {
            Menu.SelectedTab = tabDualBandClipper;
            clearTabs();
            picDensity.Image = bitDensityClick;
            atualizaBP();
        }

        /// <summary>
        /// Closes the main form.
        /// </summary>
        private void button10_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void button13_Click(System.Object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void tbEnhancerThreshold_ValueChanged(System.Object sender, System.Decimal value)
        {
        }

        /// <summary>
        /// Shows the preset page after resetting the navigation pictures.
        /// </summary>
        private void button14_Click(System.Object sender, System.EventArgs e)
        {
            clearTabs();
            Menu.SelectedTab = tabPreset;
        }

        /// <summary>
        /// Opens the first hidden page unless a preset update is pending. In that case it reads the
        /// preset and shows the loading page instead.
        /// </summary>
        private void button16_Click(System.Object sender, System.EventArgs e)
        {
            if (Module1.bFlagAtualizaPreset)
            {
                lePreset();
                Menu.SelectedTab = tabCarregando;
            }
            else
            {
                clearTabs();
                Menu.SelectedTab = tabEscondidos;
            }
        }

        /// <summary>
        /// Same gate as button16_Click, leading to the second hidden page.
        /// </summary>
        private void button47_Click(System.Object sender, System.EventArgs e)
        {
            if (Module1.bFlagAtualizaPreset)
            {
                lePreset();
                Menu.SelectedTab = tabCarregando;
            }
            else
            {
                clearTabs();
                Menu.SelectedTab = tabEscondidos2;
            }
        }

        /// <summary>
        /// Replaces every typed character with the null character, so typing puts no text in the
        /// combo box and an entry can only be picked from the list.
        /// </summary>
        private void cmbProgPreset1_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)(0);
        }

        /// <summary>
        /// Clears the hour, minute and preset choices of one schedule row. The button's Tag (1 to
        /// 12) selects the row, so Tag "3" gives x = 2 and row 3. Tags outside 1 to 12 change
        /// nothing. Setting SelectedIndex to -1 leaves each combo box with no selection.
        /// </summary>
        private void button49_Click(System.Object sender, System.EventArgs e)
        {

            Button edtObj2 = (Button)sender;
            int x = Convert.ToInt16(edtObj2.Tag.ToString()) - 1;

            switch (x)
            {
                case 0:
                    cmbProgHora1.SelectedIndex = -1;
                    cmbProgMinuto1.SelectedIndex = -1;
                    cmbProgPreset1.SelectedIndex = -1;
                    break;
                case 1:
                    cmbProgHora2.SelectedIndex = -1;
                    cmbProgMinuto2.SelectedIndex = -1;
                    cmbProgPreset2.SelectedIndex = -1;
                    break;
                case 2:
                    cmbProgHora3.SelectedIndex = -1;
                    cmbProgMinuto3.SelectedIndex = -1;
                    cmbProgPreset3.SelectedIndex = -1;
                    break;
                case 3:
                    cmbProgHora4.SelectedIndex = -1;
                    cmbProgMinuto4.SelectedIndex = -1;
                    cmbProgPreset4.SelectedIndex = -1;
                    break;
                case 4:
                    cmbProgHora5.SelectedIndex = -1;
                    cmbProgMinuto5.SelectedIndex = -1;
                    cmbProgPreset5.SelectedIndex = -1;
                    break;
                case 5:
                    cmbProgHora6.SelectedIndex = -1;
                    cmbProgMinuto6.SelectedIndex = -1;
                    cmbProgPreset6.SelectedIndex = -1;
                    break;
                case 6:
                    cmbProgHora7.SelectedIndex = -1;
                    cmbProgMinuto7.SelectedIndex = -1;
                    cmbProgPreset7.SelectedIndex = -1;
                    break;
                case 7:
                    cmbProgHora8.SelectedIndex = -1;
                    cmbProgMinuto8.SelectedIndex = -1;
                    cmbProgPreset8.SelectedIndex = -1;
                    break;
                case 8:
                    cmbProgHora9.SelectedIndex = -1;
                    cmbProgMinuto9.SelectedIndex = -1;
                    cmbProgPreset9.SelectedIndex = -1;
                    break;
                case 9:
                    cmbProgHora10.SelectedIndex = -1;
                    cmbProgMinuto10.SelectedIndex = -1;
                    cmbProgPreset10.SelectedIndex = -1;
                    break;
                case 10:
                    cmbProgHora11.SelectedIndex = -1;
                    cmbProgMinuto11.SelectedIndex = -1;
                    cmbProgPreset11.SelectedIndex = -1;
                    break;
                case 11:
                    cmbProgHora12.SelectedIndex = -1;
                    cmbProgMinuto12.SelectedIndex = -1;
                    cmbProgPreset12.SelectedIndex = -1;
                    break;

            }
        }

        /// <summary>
        /// Sets Module1.fc before showing the update page.
        /// </summary>
        private void button42_Click(System.Object sender, System.EventArgs e)
        {
            clearTabs();
            Module1.fc = true;
            Menu.SelectedTab = tabAtualizacao;
        }


        /// <summary>
        /// Writes four characters to convertido: '0', 'x' and the two uppercase hex digits of
        /// udado. No terminator is added, so the target needs 4 bytes. Example with 0xA7: the high
        /// nibble 10 becomes 'A' and the low nibble 7 becomes '7', giving "0xA7". Each nibble is at
        /// most 15, so the default cases never run.
        /// </summary>
        unsafe private void sendHexa(byte udado, sbyte* convertido)
        {
            byte ca = (byte)(udado >> 4);
            ca = (byte)(ca & 0x0F);
            if (ca < 10)
            {
                ca = (byte)(ca + '0');
            }
            else
            {
                switch (ca)
                {
                    case 10:
                        ca = (byte)'A';
                        break;
                    case 11:
                        ca = (byte)'B';
                        break;
                    case 12:
                        ca = (byte)'C';
                        break;
                    case 13:
                        ca = (byte)'D';
                        break;
                    case 14:
                        ca = (byte)'E';
                        break;
                    case 15:
                        ca = (byte)'F';
                        break;
                    default:
                        ca = (byte)'G';
                        break;
                }
            }
            byte cb = (byte)(udado & 0x0F);
            if (cb < 10)
            {
                cb = (byte)(cb + '0');
            }
            else
            {
                switch (cb - 10)
                {
                    case 0:
                        cb = (byte)'A';
                        break;
                    case 1:
                        cb = (byte)'B';
                        break;
                    case 2:
                        cb = (byte)'C';
                        break;
                    case 3:
                        cb = (byte)'D';
                        break;
                    case 4:
                        cb = (byte)'E';
                        break;
                    case 5:
                        cb = (byte)'F';
                        break;
                    default:
                        cb = (byte)'H';
                        break;
                }

            }
            convertido[0] = (sbyte)'0';
            convertido[1] = (sbyte)'x';
            convertido[2] = (sbyte)(ca);
            convertido[3] = (sbyte)(cb);
        }

        private void button43_Click(System.Object sender, System.EventArgs e)
        {
            lePreset();

        }

        /// <summary>
        /// Replaces any character above '}' with the null character. This drops '~', DEL and every
        /// non-ASCII character, while lower codes pass through.
        /// </summary>
        private void edtNomePresetFabrica_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar > '}')
            {
                e.KeyChar = (char)(0);
            }
        }

        /// <summary>
        /// Requires a user preset to be selected and offers "&lt;name&gt;.pre" as the default file
        /// name. Cancelling the dialog returns before anything else changes. Otherwise it reads the
        /// preset, sets bTipoPreset to 1 and bAguardaExportarPreset to true, and shows the loading
        /// page. The chosen path stays in exportPreset.FileName.
        /// </summary>
        private void btnExport_Click(System.Object sender, System.EventArgs e)
        {
            if (listaPresetUsuario.Text.Length == 0)
            {
                MessageBox.Show("Selecione qual preset deseja exportar!", "DAP 4 ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            exportPreset.FileName = listaPresetUsuario.Text + ".pre";
            DialogResult dialogResult = exportPreset.ShowDialog();
            if (dialogResult == DialogResult.Cancel)
            {
                return;
            }

            lePreset();
            Module1.bTipoPreset = 1;
            Module1.bAguardaExportarPreset = true;
            Menu.SelectedTab = tabCarregando;
        }

        private void button21_Click(System.Object sender, System.EventArgs e)
        {
            // The first Process.Start passes the address as the file to open, which relies on the
            // shell opening it with the default program.
            string resumo = "http://vendor.example/pt/dap4-fm-resumo";
            try
            {
                System.Diagnostics.Process.Start(resumo);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // O Mono no Linux nunca entrega um endereco web ao navegador por Process.Start;
                // o xdg-open entrega.
                System.Diagnostics.Process.Start("xdg-open", resumo);
            }
        }

        /// <summary>
        /// Highlights a navigation picture on hover, using the low seven bits of the Tag. This
        /// numbering has no equalizer entry: 0 input, 1 AGC, 2 multiband, 3 limiter, 4 density, 5
        /// output, 6 MPX. Higher values do nothing.
        /// </summary>
        private void picInput_MouseEnter(System.Object sender, System.EventArgs e)
        {
            PictureBox picImagem = (PictureBox)sender;
            int bOutRef = Convert.ToInt16(picImagem.Tag.ToString()) & 0x7F;

            switch (bOutRef)
            {
                case 0:
                    picInput.Image = bitInputClick;
                    break;
                case 1:
                    picAgc.Image = bitAgcClick;
                    break;
                case 2:
                    picMult.Image = bitMultClick;
                    break;
                case 3:
                    picLimiter.Image = bitLimiterClick;
                    break;
                case 4:
                    picDensity.Image = bitDensityClick;
                    break;
                case 5:
                    picOut.Image = bitOutputClick;
                    break;
                case 6:
                    picMpx.Image = bitTXClick;
                    break;
            }
        }

        /// <summary>
        /// Undoes a hover highlight. clearTabs resets all pictures, the picture matching the
        /// selected page is highlighted again, and atualizaBP restores the bypass images. On the
        /// equalizer page or any page not listed, nothing stays highlighted.
        /// </summary>
        private void picInput_MouseLeave(System.Object sender, System.EventArgs e)
        {
            PictureBox picImagem = (PictureBox)sender;
            int bOutRef = Convert.ToInt16(picImagem.Tag.ToString()) & 0x7F;

            clearTabs();

            if (this.Menu.SelectedTab == this.tabEntrada)
            {
                picInput.Image = bitInputClick;
            }
            else if (this.Menu.SelectedTab == this.tabAgc)
            {
                picAgc.Image = bitAgcClick;
            }
            else if (this.Menu.SelectedTab == this.tabMultibanda)
            {
                picMult.Image = bitMultClick;
            }
            else if (this.Menu.SelectedTab == this.tabLimiter)
            {
                picLimiter.Image = bitLimiterClick;
            }
            else if (this.Menu.SelectedTab == this.tabDualBandClipper)
            {
                picDensity.Image = bitDensityClick;
            }
            else if (this.Menu.SelectedTab == this.tabSaidaTX)
            {
                picMpx.Image = bitTXClick;
            }
            else if (this.Menu.SelectedTab == this.tabSaidaMonitor)
            {
                picOut.Image = bitOutputClick;
            }
            atualizaBP();
        }

        /// <summary>
        /// Uses the same Tag numbering as the hover handler, and values 7 and 8 also open the TX
        /// page without a highlight. It does not call atualizaBP, so bypass images come only from
        /// clearTabs. When a preset update is pending, the loading page is shown before lePreset
        /// runs.
        /// </summary>
        private void picInput_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Module1.bFlagAtualizaPreset)
            {
                Menu.SelectedTab = tabCarregando;
                lePreset();
            }
            else
            {
                clearTabs();
                PictureBox picImagem = (PictureBox)sender;
                int bOutRef = Convert.ToInt16(picImagem.Tag.ToString()) & 0x7F;

                switch (bOutRef)
                {
                    case 0:
                        picInput.Image = bitInputClick;
                        Menu.SelectedTab = tabEntrada;
                        break;
                    case 1:
                        picAgc.Image = bitAgcClick;
                        Menu.SelectedTab = tabAgc;
                        break;
                    case 2:
                        picMult.Image = bitMultClick;
                        Menu.SelectedTab = tabMultibanda;
                        break;
                    case 3:
                        picLimiter.Image = bitLimiterClick;
                        Menu.SelectedTab = tabLimiter;
                        break;
                    case 4:
                        picDensity.Image = bitDensityClick;
                        Menu.SelectedTab = tabDualBandClipper;
                        break;
                    case 5:
                        picOut.Image = bitOutputClick;
                        Menu.SelectedTab = tabSaidaMonitor;
                        break;
                    case 6:
                        picMpx.Image = bitTXClick;
                        Menu.SelectedTab = tabSaidaTX;
                        break;
                    case 7:
                        Menu.SelectedTab = tabSaidaTX;
                        break;
                    case 8:
                        Menu.SelectedTab = tabSaidaTX;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the L trim track bar to 0.
        /// </summary>
        private void button41_Click(System.Object sender, System.EventArgs e)
        {
            tbLTrim.Value = 0;
        }

        private void rbPreEnfaseON_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the view-mode warning text from the resource manager for culture Gci and shows
        /// the enhancer notice when its bypass is on. For the output, AGC, multiband and limiter
        /// stages, a stage in bypass gets the blinking picture and its message. Otherwise the stage
        /// shows the pressed picture if its page is selected, or the normal one if not, and its
        /// message is hidden.
        /// </summary>
        private void atualizaBP()
        {
            lbBloqueado.Text = rm.GetString("txtVisualizationModeWarning", Gci);
            if (rbEnhancerBypassON.Checked)
            {
                msgEnhancer.Visible = true;
            }
            else
            {
                msgEnhancer.Visible = false;
            }

            if (rbBPProcessadorON.Checked)
            {
                picOut.Image = bitOutputPisca;
                msgLR.Visible = true;
            }
            else
            {
                if (this.Menu.SelectedTab == this.tabSaidaMonitor)
                {
                    picOut.Image = bitOutputClick;
                }
                else
                {
                    picOut.Image = bitOutputNormal;
                }
                msgLR.Visible = false;
            }
            if (rbAgcBPON.Checked)
            {
                picAgc.Image = bitAgcPisca;
                msgAgc.Visible = true;
            }
            else
            {
                if (this.Menu.SelectedTab == this.tabAgc)
                {
                    picAgc.Image = bitAgcClick;
                }
                else
                {
                    picAgc.Image = bitAgcNormal;
                }
                msgAgc.Visible = false;
            }
            if (rbMultBPON.Checked)
            {
                picMult.Image = bitMultPisca;
                msgMult.Visible = true;
            }
            else
            {
                if (this.Menu.SelectedTab == this.tabMultibanda)
                {
                    picMult.Image = bitMultClick;
                }
                else
                {
                    picMult.Image = bitMultNormal;
                }
                msgMult.Visible = false;
            }
            if (rbLimBPON.Checked)
            {
                picLimiter.Image = bitLimiterPisca;
                msgLimiter.Visible = true;
            }
            else
            {
                if (this.Menu.SelectedTab == this.tabLimiter)
                {
                    picLimiter.Image = bitLimiterClick;
                }
                else
                {
                    picLimiter.Image = bitLimiterNormal;
                }
                msgLimiter.Visible = false;
            }
        }

        /// <summary>
        /// Sets Module1.fc, as button42_Click does, but opens the password page.
        /// </summary>
        private void button43_Click_1(System.Object sender, System.EventArgs e)
        {
            clearTabs();
            Module1.fc = true;
            Menu.SelectedTab = tabSenha;
        }
    }
}
