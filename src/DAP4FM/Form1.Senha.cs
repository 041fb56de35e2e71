/*
 * Runs the form's password unlock and a set of small input and navigation handlers. Each of the
 * four edtSenha boxes takes one character, and its KeyPress handler moves focus to the next box.
 * button45_Click joins the four boxes and checks the result first against the master and factory
 * passwords from App.config, then against the four senha boxes. Depending on which check matches,
 * it enables a larger or smaller set of controls and sets Module1.senhaOK. Other handlers switch
 * tabs, mark a factory preset export as pending through Module1 flags, start a search through
 * envio and connect to a row picked in gridFinder, while Tab navigation and Control-key
 * combinations are blocked across the form.
 */
using System;
using System.Configuration;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Xml.Serialization;
using EConTech.Windows.MACUI;
using VU_MeterLibrary;

namespace DAP4FM
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Its FinderService call starts the search in btnFinder_Click_1; being readonly, it can
		/// only be assigned while the form is constructed.
		/// </summary>
		private readonly EnviarPacote envio;

		/// <summary>
		/// Culture passed to rm.GetString, so message texts come from the matching resource set.
		/// </summary>
		private static CultureInfo Gci;

		private PictureBox pictureBox12;

		private Button btnEthernetConnect;

		private System.Windows.Forms.Timer FormUpdateTimer;

		private TabPage tabEqualizador;

		private TabControl Menu;

		private ListBox listaPresetFabrica;

		private Button btnSalvarPreset;

		private GroupBox gbDebugArea;

		private PictureBox pictureBox7;

		private PictureBox pictureBox6;

		private PictureBox pictureBox5;

		private PictureBox pictureBox4;

		private PictureBox pictureBox3;

		private PictureBox pictureBox2;

		private PictureBox btnMainEntradas;

		private TabPage tabInicial;

		private Button button16;

		private Button button22;

		private TabPage tabCarregando;

		private TextBox porta;

		private Button button13;

		private Button button14;

		private PictureBox picInput;

		private PictureBox picAgc;

		private PictureBox picMult;

		private PictureBox picLimiter;

		private PictureBox picDensity;

		private PictureBox picMpx;

		private PictureBox picOut;

		private Button button38;

		/// <summary>
		/// senha1 to senha4 each hold digits only, because their KeyPress handlers drop any other
		/// key. button45_Click compares them field by field with edtSenha1 to edtSenha4 as the
		/// third and most limited unlock level.
		/// </summary>
		private TextBox senha1;

		private TextBox senha4;

		private TextBox senha3;

		private TextBox senha2;

		private Button button42;

		private SaveFileDialog exportPreset;

		private Button btnImportAll;

		private Button btnVerificaSenha;

		/// <summary>
		/// Entry boxes for the typed password; button45_Click joins them in the order 1, 2, 3, 4
		/// and empties them after every check.
		/// </summary>
		private TextBox edtSenha4;

		private TextBox edtSenha3;

		private TextBox edtSenha2;

		private TextBox edtSenha1;

		private Label lbBloqueado;

		private Button btExportFabrica;

		private System.Windows.Forms.Timer timeOut;

		private Button button47;

		private CheckBox cbDebugArea;

		private Button btnSendPassword;

		private TextBox txtIPConnection;

		private DataGridView gridFinder;

		/// <summary>
		/// Static flag that set_timeOut_Tick clears each time it restarts the timeOut timer.
		/// </summary>
		private static bool time_out;

		private void button45_Click(object sender, EventArgs e)
		{
			// Senhas mestre e de fabrica: as do App.config (quatro caracteres, um por campo); vazias nao liberam
			string senhaDigitada = edtSenha1.Text + edtSenha2.Text + edtSenha3.Text + edtSenha4.Text;
			string senhaMestre = ConfigurationManager.AppSettings["senhaMestre"];
			string senhaFabrica = ConfigurationManager.AppSettings["senhaFabrica"];
			// The order of the checks sets priority: a string that matches both the master and the
			// factory password takes this branch, so the factory-only buttons stay hidden. For
			// example, boxes holding "1", "2", "3" and "4" give "1234", and that string is
			// compared with the setting.
			if (!string.IsNullOrEmpty(senhaMestre) && senhaDigitada == senhaMestre)
			{
				button13.Visible = true;
				button14.Enabled = true;
				button38.Enabled = true;
				button22.Enabled = true;
				button16.Enabled = true;
				button47.Enabled = true;
				button16.Visible = true;
				button47.Visible = true;
				btnMainEntradas.Enabled = true;
				pictureBox12.Enabled = true;
				pictureBox2.Enabled = true;
				pictureBox3.Enabled = true;
				pictureBox4.Enabled = true;
				pictureBox5.Enabled = true;
				lbBloqueado.Visible = false;
				pictureBox6.Enabled = true;
				pictureBox7.Enabled = true;
				picInput.Enabled = true;
				picAgc.Enabled = true;
				picMult.Enabled = true;
				picLimiter.Enabled = true;
				picDensity.Enabled = true;
				picMpx.Enabled = true;
				picOut.Enabled = true;
				// Marks the session as unlocked for code outside this form; the failure branch
				// sets it back to false.
				Module1.senhaOK = true;
				Menu.SelectedTab = tabInicial;
				atualizaBP();
			}
			else if (!string.IsNullOrEmpty(senhaFabrica) && senhaDigitada == senhaFabrica)
			{
				btnSalvarPreset.Visible = true;
				btnImportAll.Visible = true;
				btExportFabrica.Visible = true;
				button13.Visible = true;
				button14.Enabled = true;
				button38.Enabled = true;
				button22.Enabled = true;
				button16.Enabled = true;
				button42.Enabled = true;
				button16.Visible = true;
				button42.Visible = true;
				button47.Visible = true;
				button47.Enabled = true;
				btnMainEntradas.Enabled = true;
				pictureBox12.Enabled = true;
				pictureBox2.Enabled = true;
				pictureBox3.Enabled = true;
				pictureBox4.Enabled = true;
				lbBloqueado.Visible = false;
				pictureBox5.Enabled = true;
				pictureBox6.Enabled = true;
				pictureBox7.Enabled = true;
				picInput.Enabled = true;
				picAgc.Enabled = true;
				picMult.Enabled = true;
				picLimiter.Enabled = true;
				picDensity.Enabled = true;
				picMpx.Enabled = true;
				picOut.Enabled = true;
				Module1.senhaOK = true;
				Menu.SelectedTab = tabInicial;
				atualizaBP();
			}
			else if (senha1.Text == edtSenha1.Text && senha2.Text == edtSenha2.Text && senha3.Text == edtSenha3.Text && senha4.Text == edtSenha4.Text)
			{
				button13.Visible = true;
				button14.Enabled = true;
				button38.Enabled = true;
				button22.Enabled = true;
				pictureBox12.Enabled = true;
				btnMainEntradas.Enabled = true;
				pictureBox2.Enabled = true;
				pictureBox3.Enabled = true;
				pictureBox4.Enabled = true;
				lbBloqueado.Visible = false;
				pictureBox5.Enabled = true;
				pictureBox6.Enabled = true;
				pictureBox7.Enabled = true;
				picInput.Enabled = true;
				picAgc.Enabled = true;
				picMult.Enabled = true;
				picLimiter.Enabled = true;
				picDensity.Enabled = true;
				picMpx.Enabled = true;
				picOut.Enabled = true;
				Module1.senhaOK = true;
				Menu.SelectedTab = tabInicial;
				atualizaBP();
			}
			else
			{
				Module1.senhaOK = false;
				// The message text is looked up by key in rm for the Gci culture.
				MessageBox.Show(rm.GetString("msgbox10", Gci), "DAP 4 ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Runs after every branch, so a wrong attempt leaves the boxes empty for the next try.
			edtSenha1.Text = "";
			edtSenha2.Text = "";
			edtSenha3.Text = "";
			edtSenha4.Text = "";
		}

		/// <summary>
		/// When Module1.bFlagAtualizaPreset is set, reads the preset and shows the loading tab.
		/// Otherwise returns to the start tab, refreshes it with atualizaBP and then calls
		/// clearTabs.
		/// </summary>
		private void button46_Click(object sender, EventArgs e)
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

		private void edtSenha1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts only characters from '!' (0x21) to '?' (0x3F), a range that holds the digits
			// and some punctuation. Any other key, Backspace included, is turned into '\0' so the
			// box ignores it. An accepted key moves focus to edtSenha2.
			if (e.KeyChar >= '!' && e.KeyChar <= '?')
			{
				edtSenha2.Select();
			}
			else
			{
				e.KeyChar = '\0';
			}
		}

		private void edtSenha2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same filter as edtSenha1; an accepted key moves focus to edtSenha3.
			if (e.KeyChar >= '!' && e.KeyChar <= '?')
			{
				edtSenha3.Select();
			}
			else
			{
				e.KeyChar = '\0';
			}
		}

		private void edtSenha3_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same filter; an accepted key moves focus to edtSenha4.
			if (e.KeyChar >= '!' && e.KeyChar <= '?')
			{
				edtSenha4.Select();
			}
			else
			{
				e.KeyChar = '\0';
			}
		}

		private void edtSenha4_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same filter; an accepted key moves focus to btnVerificaSenha.
			if (e.KeyChar >= '!' && e.KeyChar <= '?')
			{
				btnVerificaSenha.Select();
			}
			else
			{
				e.KeyChar = '\0';
			}
		}

		private void btExportFabrica_Click(object sender, EventArgs e)
		{
			// The list's text is empty when no preset is selected, which stops the export before
			// the dialog opens.
			if (listaPresetFabrica.Text.Length == 0)
			{
				MessageBox.Show("Selecione qual preset deseja exportar!", "DAP 4 ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				// The proposed file name is the preset name plus ".pre"; for example, preset
				// "Rock" gives "Rock.pre".
				exportPreset.FileName = listaPresetFabrica.Text + ".pre";
				if (exportPreset.ShowDialog() != DialogResult.Cancel)
				{
					// No file is written here. The preset is read, bTipoPreset is set to 2 and
					// bAguardaExportarPreset is set, leaving the export pending while the loading
					// tab is shown.
					lePreset();
					Module1.bTipoPreset = 2;
					Module1.bAguardaExportarPreset = true;
					Menu.SelectedTab = tabCarregando;
				}
			}
		}

		private void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			// Any key pressed with Control held is marked handled and suppressed, and a warning is
			// shown.
			if (e.Control)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
				MessageBox.Show("Tecla inválida!", "DAP 4 ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Reporting the Tab key as handled without selecting another control turns off Tab
		/// navigation for the whole form.
		/// </summary>
		protected override bool ProcessTabKey(bool forward)
		{
			return true;
		}

		/// <summary>
		/// Clears time_out and restarts timeOut with the given period in milliseconds. Windows
		/// Forms timers reject an Interval below 1, so timeout must be positive.
		/// </summary>
		private void set_timeOut_Tick(int timeout)
		{
			time_out = false;
			timeOut.Interval = timeout;
			timeOut.Enabled = true;
		}

		private void rbEnhancerBypassOFF_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void label24_Click(object sender, EventArgs e)
		{
		}

		private void rbEnhancerMidFC_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rbEnhancerMidFc1_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rbEnhancerMidFc2_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rbEnhancerMidFc3_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rbEnhancerHighFc1_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void button4_Click_1(object sender, EventArgs e)
		{
			Menu.SelectedTab = tabEqualizador;
		}

		private void senha1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and Backspace survive; any other key becomes '\0'. A kept digit lies
			// inside '!' to '?' and moves focus to senha2, while Backspace sits below '!' and
			// leaves focus here.
			if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != '\b')
			{
				e.KeyChar = '\0';
			}
			if (e.KeyChar >= '!' && e.KeyChar <= '?')
			{
				senha2.Select();
			}
		}

		private void senha2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same digit filter as senha1; the focus move is in the else branch, so only a kept
			// digit moves focus on to senha3.
			if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != '\b')
			{
				e.KeyChar = '\0';
			}
			else
			{
				if (e.KeyChar >= '!' && e.KeyChar <= '?')
				{
					senha3.Select();
				}
			}
		}

		private void senha3_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same filter; a kept digit moves focus to senha4.
			if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != '\b')
			{
				e.KeyChar = '\0';
			}
			else
			{
				if (e.KeyChar >= '!' && e.KeyChar <= '?')
				{
					senha4.Select();
				}
			}
		}

		private void senha4_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same filter; a kept digit moves focus to btnSendPassword.
			if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != '\b')
			{
				e.KeyChar = '\0';
			}
			else
			{
				if (e.KeyChar >= '!' && e.KeyChar <= '?')
				{
					btnSendPassword.Select();
				}
			}
		}

		private void ipc1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keeps digits and Backspace only.
			if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != '\b')
			{
				e.KeyChar = '\0';
			}
		}

		private void gridFinder_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column 0 of the clicked row is read as the IP address and column 1 as the port, each
			// cast straight to string.
			txtIPConnection.Text = (string)gridFinder.Rows[e.RowIndex].Cells[0].Value;
			porta.Text = (string)gridFinder.Rows[e.RowIndex].Cells[1].Value;
			// With an empty port, the method stops after filling in the address; otherwise the
			// connect button's click handler runs as if the button were pressed.
			if (porta.Text != "")
			{
				btnEthernetConnect.PerformClick();
			}
		}

		private void cbDebugArea_CheckedChanged(object sender, EventArgs e)
		{
			if (cbDebugArea.Checked)
			{
				gbDebugArea.Visible = true;
			}
			else
			{
				gbDebugArea.Visible = false;
			}
		}

		private void btnFinder_Click_1(object sender, EventArgs e)
		{
			// Setting RowCount to 1 drops the earlier rows before a new search starts.
			gridFinder.RowCount = 1;
			FormUpdateTimer.Enabled = true;
			envio.FinderService();
		}
	}
}
