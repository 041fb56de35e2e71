/*
 * Handles a group of Form1 UI events: it titles the shared tooltip after the selected tab, shows a
 * floating label with a slider's value scaled into a unit chosen by the slider's Tag, and enables
 * or disables network and connection controls. Information_MouseMove places and shows
 * lbInformacoes and then calls Information_Update to fill in its text, and Information_MouseLeave
 * hides it again, so these three handlers share that one label. Tooltip titles are looked up by
 * key in the resources loaded through rm, using the culture in Gci. The timeOut handler stops its
 * timer and raises time_out, and Dispose runs ReleaseComponents before the base form is disposed.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Threading;
using VU_MeterLibrary;

namespace DAP4FM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads string resources with base name DAP4FM.DAP4 from the running assembly; a missing
        /// resource set throws only when a string is first requested, not when the manager is
        /// created.
        /// </summary>
        private static ResourceManager rm = new ResourceManager("DAP4FM.DAP4", Assembly.GetExecutingAssembly());
        private static ResourceManager rmPresets = new ResourceManager("DAP4FM.Presets", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Every tab is compared in turn rather than through else-if, so each check runs on every
        /// popup. If no tab matches, the title keeps whatever value it had before.
        /// </summary>
        private void toolTipGlobal_Popup(object sender, PopupEventArgs e)
        {
            if (this.Menu.SelectedTab == this.tabInicial)
            {
                this.toolTipGlobal.ToolTipTitle = "DAP4";
            }
            if (this.Menu.SelectedTab == this.tabEntrada)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabEntrada", Gci);
            }
            if (this.Menu.SelectedTab == this.tabAgc)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabAGC", Gci);
            }
            if (this.Menu.SelectedTab == this.tabEqualizador)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabEqualizador", Gci);
            }
            if (this.Menu.SelectedTab == this.tabMultibanda)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabMultibanda", Gci);
            }
            if (this.Menu.SelectedTab == this.tabLimiter)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabLimiter", Gci);
            }
            if (this.Menu.SelectedTab == this.tabSaidaMonitor)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabSaidaMonitor", Gci);
            }
            if (this.Menu.SelectedTab == this.tabSaidaTX)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabSaidaTX", Gci);
            }
            if (this.Menu.SelectedTab == this.tabConexao)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabConexao", Gci);
            }
            if (this.Menu.SelectedTab == this.tabConfiguracao)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabConfiguracao", Gci);
            }
            if (this.Menu.SelectedTab == this.tabProgramacao)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabProgramacao", Gci);
            }
            if (this.Menu.SelectedTab == this.tabSenha)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabSenha", Gci);
            }
            if (this.Menu.SelectedTab == this.tabDualBandClipper)
            {
                this.toolTipGlobal.ToolTipTitle = rm.GetString("ToolTip_Label_tabDualBandClipper", Gci);
            }
        }

        /// <summary>
        /// Any edit to the address re-enables the connect button, so a new target can be tried
        /// after the button has been disabled.
        /// </summary>
        private void txtIPConnection_TextChanged(object sender, EventArgs e)
        {
            this.btnEthernetConnect.Enabled = true;
        }

        private void porta_TextChanged(object sender, EventArgs e)
        {
            this.btnEthernetConnect.Enabled = true;
        }

        /// <summary>
        /// The cast throws if the sender is not a MACTrackBar, so only such sliders should be wired
        /// to this handler. The raw value is written first: cases 0, 3, 5 and 17 append to it or
        /// replace it, and the other cases overwrite it with a scaled number.
        /// </summary>
        private void Information_Update(object sender)
        {
            EConTech.Windows.MACUI.MACTrackBar bar = (EConTech.Windows.MACUI.MACTrackBar)sender;
            this.lbInformacoes.Text = Convert.ToString(bar.Value);
            // The Tag string picks the display unit and scaling. It must parse as a 16-bit integer
            // or Convert throws. Values outside 0–19 leave the raw number with no unit.
            switch (Convert.ToInt16(bar.Tag.ToString()))
            {
                case 0:
                    {
                        this.lbInformacoes.Text = this.lbInformacoes.Text + " dB";
                        return;
                    }
                case 1:
                    {
                        // Tenths of a second, for example Value 25 gives 2.5 and is shown as "2.5
                        // s".
                        this.lbInformacoes.Text = (bar.Value / 10.0).ToString("F1", CultureInfo.InvariantCulture) + " s";
                        return;
                    }
                case 2:
                    {
                        this.lbInformacoes.Text = (bar.Value / 10.0).ToString("F1", CultureInfo.InvariantCulture) + " %";
                        return;
                    }
                case 3:
                    {
                        this.lbInformacoes.Text = this.lbInformacoes.Text + " dBu";
                        return;
                    }
                case 4:
                    {
                        // Milliseconds shown as seconds with one decimal, for example 1234 gives
                        // 1.234 and is shown as "1.2 s".
                        this.lbInformacoes.Text = (bar.Value / 1000.0).ToString("F1", CultureInfo.InvariantCulture) + " s";
                        return;
                    }
                case 5:
                    {
                        this.lbInformacoes.Text = this.lbInformacoes.Text + " ms";
                        return;
                    }
                case 6:
                    {
                        // The sum is an integer, so F1 only adds ".0", for example Value -2 is
                        // shown as "1.0 dB".
                        this.lbInformacoes.Text = (bar.Value + 3).ToString("F1", CultureInfo.InvariantCulture) + " dB";
                        return;
                    }
                case 7:
                    {
                        // Both branches give a value of zero or below: -35 gives -3.5, and 35
                        // divided by -10 also gives -3.5, so values of the same size but opposite
                        // sign show the same text.
                        if (bar.Value <= 0)
                        {
                            this.lbInformacoes.Text = (bar.Value / 10.0).ToString("F1", CultureInfo.InvariantCulture) + " dB";
                            return;
                        }
                        else
                        {
                            this.lbInformacoes.Text = (bar.Value / -10.0).ToString("F1", CultureInfo.InvariantCulture) + " dB";
                            return;
                        }
                    }
                case 8:
                    {
                        // Offset of 11 dBu, for example Value -20 gives -2 + 11 and is shown as
                        // "9.0 dBu".
                        this.lbInformacoes.Text = (bar.Value / 10.0 + 11).ToString("F1", CultureInfo.InvariantCulture) + " dBu";
                        return;
                    }
                case 9:
                    {
                        this.lbInformacoes.Text = (bar.Value / 10.0).ToString("F1", CultureInfo.InvariantCulture) + " dBFS";
                        return;
                    }
                case 10:
                    {
                        // The D format prints the integer without decimals, for example "-6 dB".
                        this.lbInformacoes.Text = bar.Value.ToString("D") + " dB";
                        return;
                    }
                case 11:
                    {
                        this.lbInformacoes.Text = (bar.Value / 10.0).ToString("F1", CultureInfo.InvariantCulture) + " dBFS";
                        return;
                    }
                case 12:
                    {
                        // Half-dB steps, for example Value 7 is shown as "3.5 dB".
                        this.lbInformacoes.Text = (bar.Value / 2.0).ToString("F1", CultureInfo.InvariantCulture) + " dB";
                        return;
                    }
                case 13:
                    {
                        // Position within the slider's range as a percentage. With Minimum -20,
                        // Maximum 20 and Value 0 the result is 20 * 100 / 40, shown as "50.0 %".
                        // Equal Minimum and Maximum give a 0/0 double division, which shows NaN.
                        this.lbInformacoes.Text = ((bar.Value - bar.Minimum) * 100.0 / (bar.Maximum - bar.Minimum)).ToString("F1", CultureInfo.InvariantCulture) + " %";
                        return;
                    }
                case 14:
                    {
                        // F1 on an integer only adds ".0", so Value 40 is shown as "40.0 %".
                        this.lbInformacoes.Text = bar.Value.ToString("F1", CultureInfo.InvariantCulture) + " %";
                        return;
                    }
                case 15:
                    {
                        // Half-dB steps plus 6, for example Value 4 gives 2 + 6 and is shown as
                        // "8.0 dB".
                        this.lbInformacoes.Text = (bar.Value / 2.0 + 6).ToString("F1", CultureInfo.InvariantCulture) + " dB";
                        return;
                    }
                case 16:
                    {
                        // Reversed scale: with Minimum 0, Maximum 100 and Value 30 the result is
                        // 70 / 10.0, shown as "7.0 s". The leftmost position then shows the
                        // largest time.
                        this.lbInformacoes.Text = ((bar.Maximum + bar.Minimum - bar.Value) / 10.0).ToString("F1", CultureInfo.InvariantCulture) + " s";
                        return;
                    }
                case 17:
                    {
                        // The bottom of the range reads as OFF. Any other position shows the value
                        // negated, for example 12 is shown as "-12 dB".
                        if (bar.Minimum == bar.Value)
                        {
                            this.lbInformacoes.Text = "OFF";
                            return;
                        }
                        else
                        {
                            this.lbInformacoes.Text = Convert.ToString(-bar.Value);
                            this.lbInformacoes.Text = this.lbInformacoes.Text + " dB";
                            return;
                        }
                    }
                case 18:
                    {
                        // The value as a fraction of Maximum, scaled to 75, for example 50 out of
                        // 100 is shown as "37.5 us". The double cast keeps the fraction from being
                        // truncated by integer division.
                        this.lbInformacoes.Text = ((double)bar.Value / bar.Maximum * 75.0).ToString("F1", CultureInfo.InvariantCulture) + " us";
                        return;
                    }
                case 19:
                    {
                        // Offset of 17 dBu, for example Value 30 gives 3 + 17 and is shown as
                        // "20.0 dBu".
                        this.lbInformacoes.Text = (bar.Value / 10.0 + 17).ToString("F1", CultureInfo.InvariantCulture) + " dBu";
                        return;
                    }
            }
        }

        private void Information_MouseMove(object sender, MouseEventArgs e)
        {
            // Brought to the front so the label draws over the sliders and panels around it. The
            // position and text are refreshed on every mouse move, so the label follows the cursor
            // and shows the current value.
            this.lbInformacoes.BringToFront();
            this.lbInformacoes.Visible = true;
            EConTech.Windows.MACUI.MACTrackBar bar = (EConTech.Windows.MACUI.MACTrackBar)sender;
            // Label placed relative to the cursor inside the slider: 44 px to the left and 10 px
            // below. It assumes the slider and the label share a parent.
            this.lbInformacoes.Location = new Point(bar.Location.X + e.X - 44, bar.Location.Y + e.Y + 10);
            this.Information_Update(sender);
        }

        /// <summary>
        /// Hiding the label is enough, because the next mouse move over a slider shows it again and
        /// refreshes its text.
        /// </summary>
        private void Information_MouseLeave(object sender, EventArgs e)
        {
            this.lbInformacoes.Visible = false;
        }

        private void rbLR_Stereo_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbInputDigitalMonoLR_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbOutputTXBypassON_Click(object sender, EventArgs e)
        {
        }

        private void tbVolumeBypassOutputTX_ValueChanged(object sender, decimal value)
        {
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
        }

        private void tbPreEnfaseGain_ValueChanged(object sender, decimal value)
        {
        }

        private void tbVolumeFinalTX_ValueChanged(object sender, decimal value)
        {
        }

        private void tbVolumeFinalTX2_ValueChanged(object sender, decimal value)
        {
        }

        private void tbVolumeFinalTXD_ValueChanged(object sender, decimal value)
        {
        }

        private void rbVUselTX_Clicked(object sender, EventArgs e)
        {
        }

        private void rbTXLinkStereo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the configuration fields with defaults: today's local date in day/month/year order
        /// under pt-BR formatting, the fixed model text, and a serial field holding only its "A9-"
        /// prefix for the rest to be typed in.
        /// </summary>
        private void btnAtualizacaoAutoSet_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            this.edtDataConfig.Text = now.ToString("dd/MM/yyyy", CultureInfo.CreateSpecificCulture("pt-BR"));
            this.edtModeloConfig.Text = "DAP4FM";
            this.edtSerialConfig.Text = "A9-";
            this.edtObsConfig.Text = "DAP4FM";
        }

        /// <summary>
        /// With DHCP checked, all sixteen octet boxes for address, mask, gateway and DNS are
        /// disabled. Unchecking enables them again. Their text is left unchanged either way, so
        /// values typed earlier come back when DHCP is turned off.
        /// </summary>
        private void chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDHCP.Checked)
            {
                this.ipc1.Enabled = false;
                this.ipc2.Enabled = false;
                this.ipc3.Enabled = false;
                this.ipc4.Enabled = false;
                this.mask1.Enabled = false;
                this.mask2.Enabled = false;
                this.mask3.Enabled = false;
                this.mask4.Enabled = false;
                this.gw1.Enabled = false;
                this.gw2.Enabled = false;
                this.gw3.Enabled = false;
                this.gw4.Enabled = false;
                this.tbDNS1.Enabled = false;
                this.tbDNS2.Enabled = false;
                this.tbDNS3.Enabled = false;
                this.tbDNS4.Enabled = false;
            }
            else
            {
                this.ipc1.Enabled = true;
                this.ipc2.Enabled = true;
                this.ipc3.Enabled = true;
                this.ipc4.Enabled = true;
                this.mask1.Enabled = true;
                this.mask2.Enabled = true;
                this.mask3.Enabled = true;
                this.mask4.Enabled = true;
                this.gw1.Enabled = true;
                this.gw2.Enabled = true;
                this.gw3.Enabled = true;
                this.gw4.Enabled = true;
                this.tbDNS1.Enabled = true;
                this.tbDNS2.Enabled = true;
                this.tbDNS3.Enabled = true;
                this.tbDNS4.Enabled = true;
            }
        }

        private void lbVersao_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The timer disables itself on its first tick, so time_out is set once per start and the
        /// timer has to be re-enabled to fire again.
        /// </summary>
        private void timeOut_Tick(object sender, EventArgs e)
        {
            this.timeOut.Enabled = false;
            time_out = true;
        }

        /// <summary>
        /// When called from Dispose(), ReleaseComponents runs first, and the finally block makes
        /// sure the base form is still disposed if it throws. On the finalizer path, with disposing
        /// false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
