/*
 * Drives the main window through clicks, key presses and mouse events, then checks the selected
 * page, pictures, texts and dialogs. Most tests call Libera first so the locked controls can be
 * used, then move between tab pages with Clica or Evento. Each test compares the selected page and
 * the PictureBox images with the window's own bitmaps by reference. Message boxes are caught
 * through Modal, whose result is compared with the expected text or with null. The result of Tecla
 * is compared with '\0' for a refused key and with the key itself for an accepted one. Texts are
 * compared with Recurso lookups, so the checks follow the resource files and not fixed strings.
 */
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
            // The window opens on tabInicial with the lock warning shown, navigation controls
            // disabled and the admin buttons hidden.
            Assert.Same(j.C<TabPage>("tabInicial"), j.Pagina);
            Label bloqueado = j.C<Label>("lbBloqueado");
            Assert.True(bloqueado.Visible);
            Assert.Equal(Janela.Recurso("txtVisualizationModeWarning"), bloqueado.Text);
            Assert.Equal(Janela.Recurso("btn_btnEthernetConnect"), j.C<Button>("btnEthernetConnect").Text);
            Assert.Equal(Janela.Recurso("labelConexaoIP"), j.C<Label>("labelConexaoIP").Text);
            // The control name is passed as the message, so a failing check names that control.
            foreach (string travado in new[] { "button14", "button22", "button38", "picInput", "btnMainEntradas", "pictureBox12" })
                Assert.False(j.C<Control>(travado).Enabled, travado);
            foreach (string escondido in new[] { "button13", "button16", "button42", "btnSalvarPreset", "btExportFabrica" })
                Assert.False(j.C<Control>(escondido).Visible, escondido);
            // vuMeter1 is expected to start at 30 and vuMeter2 at 0; picInput and pictureBox12
            // show their normal and MPX images.
            Assert.Equal(30, j.C<VuMeter>("vuMeter1").Level);
            Assert.Equal(0, j.C<VuMeter>("vuMeter2").Level);
            Assert.Same(j.C<Bitmap>("bitInputNormal"), j.C<PictureBox>("picInput").Image);
            Assert.Same(j.C<Bitmap>("bitPrincipalMpx"), j.C<PictureBox>("pictureBox12").Image);
        }
    }

    [Fact]
    public void Senha_ErradaMostraMensagemECertaLibera()
    {
        using (Janela j = new Janela())
        {
            // button43 opens the password page. A letter is refused, a digit is kept, and focus
            // moves on to the next box.
            j.Clica("button43");
            Assert.Same(j.C<TabPage>("tabSenha"), j.Pagina);
            TextBox[] digitos = { j.C<TextBox>("edtSenha1"), j.C<TextBox>("edtSenha2"), j.C<TextBox>("edtSenha3"), j.C<TextBox>("edtSenha4") };
            Action<string> digita = codigo => { for (int i = 0; i < 4; i++) digitos[i].Text = codigo[i].ToString(); };
            Assert.Equal('\0', Janela.Tecla(digitos[0], 'a'));
            Assert.Equal('5', Janela.Tecla(digitos[0], '5'));
            Assert.Same(digitos[1], j.Form.ActiveControl);

            // Four sevens do not match, so the error message appears, all four boxes are emptied
            // and the window stays locked on the password page.
            foreach (TextBox digito in digitos)
                digito.Text = "7";
            Assert.Equal(Janela.Recurso("msgbox10"), j.Modal(() => j.Clica("btnVerificaSenha")));
            Assert.True(digitos.All(d => d.Text == ""));
            Assert.False(j.C<Button>("button14").Enabled);
            Assert.Same(j.C<TabPage>("tabSenha"), j.Pagina);
            // Sem senha mestre no App.config dos testes, nenhum codigo fixo libera
            foreach (string codigo in new[] { "&@*!", "%$+=" })
            {
                digita(codigo);
                Assert.Equal(Janela.Recurso("msgbox10"), j.Modal(() => j.Clica("btnVerificaSenha")));
            }
            Assert.False(j.C<Button>("button14").Enabled);

            // senha1 to senha4 hold the stored code; their key filter also refuses letters.
            TextBox[] senha = { j.C<TextBox>("senha1"), j.C<TextBox>("senha2"), j.C<TextBox>("senha3"), j.C<TextBox>("senha4") };
            Assert.Equal('\0', Janela.Tecla(senha[0], 'x'));
            Assert.Equal('4', Janela.Tecla(senha[0], '4'));
            // Setting both the stored code and the typed digits to 1, 2, 3 and 4 makes them match.
            // The check then empties the boxes, unlocks the controls and returns to tabInicial,
            // while button42 stays hidden.
            for (int i = 0; i < 4; i++)
                senha[i].Text = digitos[i].Text = (i + 1).ToString();
            j.Clica("btnVerificaSenha");
            Assert.True(digitos.All(d => d.Text == ""));
            Assert.Same(j.C<TabPage>("tabInicial"), j.Pagina);
            Assert.False(j.C<Label>("lbBloqueado").Visible);
            Assert.True(j.C<Button>("button14").Enabled && j.C<PictureBox>("picInput").Enabled && j.C<Button>("button13").Visible);
            Assert.False(j.C<Button>("button42").Visible);

            // A senha de fabrica do App.config mostra tambem a atualizacao
            j.Clica("button43");
            digita("9?8=");
            j.Clica("btnVerificaSenha");
            Assert.True(j.C<Button>("button42").Visible);
        }
    }

    [Fact]
    public void Navegacao_BotoesFigurasEBypass()
    {
        using (Janela j = new Janela())
        {
            j.Libera();
            PictureBox entrada = j.C<PictureBox>("picInput"), agc = j.C<PictureBox>("picAgc"), mult = j.C<PictureBox>("picMult");
            // Clicking the AGC picture opens tabAgc and keeps its click image. Hovering the
            // multiband picture only swaps its image until the mouse leaves, and the AGC picture
            // keeps the click image of the current page.
            Janela.Evento(agc, "OnMouseClick", Janela.Clique);
            Assert.Same(j.C<TabPage>("tabAgc"), j.Pagina);
            Assert.Same(j.C<Bitmap>("bitAgcClick"), agc.Image);
            Janela.Evento(mult, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(j.C<Bitmap>("bitMultClick"), mult.Image);
            Janela.Evento(mult, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(j.C<Bitmap>("bitMultNormal"), mult.Image);
            Assert.Same(j.C<Bitmap>("bitAgcClick"), agc.Image);

            // Cada botao de navegacao, a partir da pagina em que esta
            Janela.Evento(entrada, "OnMouseClick", Janela.Clique);
            // The steps chain, so each button is clicked on the page the step before it reached.
            // Assert.True takes passo as its message so a failure names the step. button12 and
            // button18 appear more than once, moving both ways between the clipper and monitor
            // pages.
            foreach (string passo in new[] { "button27 tabAgc", "button28 tabEqualizador", "button29 tabMultibanda",
                "button30 tabLimiter", "button11 tabDualBandClipper", "button12 tabSaidaMonitor", "button18 tabDualBandClipper",
                "button12 tabSaidaMonitor", "button32 tabSaidaTX", "button4 tabEqualizador", "button29 tabMultibanda",
                "button15 tabEqualizador", "button9 tabAgc", "button6 tabEntrada", "btnBack tabInicial", "button14 tabPreset",
                "button46 tabInicial", "button22 tabConfiguracao", "btnBack tabInicial", "button38 tabProgramacao" })
            {
                string[] partes = passo.Split(' ');
                j.Clica(partes[0]);
                Assert.True(j.C<TabPage>(partes[1]) == j.Pagina, passo);
            }
            // From the MPX page, button19 marks the density picture as clicked, and button17
            // followed by button31 ends on tabMultibanda.
            Janela.Evento(j.C<PictureBox>("picMpx"), "OnMouseClick", Janela.Clique);
            j.Clica("button19");
            Assert.Same(j.C<Bitmap>("bitDensityClick"), j.C<PictureBox>("picDensity").Image);
            j.Clica("button17");
            j.Clica("button31");
            Assert.Same(j.C<TabPage>("tabMultibanda"), j.Pagina);

            // Figuras da tela principal (Tag 0..7)
            j.Clica("btnBack");
            // pictureBox2 on the main page shows its on, click and base images on mouse enter,
            // down and leave. Clicking pictureBox5 opens the limiter page with its picture marked.
            PictureBox principal = j.C<PictureBox>("pictureBox2");
            Janela.Evento(principal, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(j.C<Bitmap>("bitPrincipalAgcOn"), principal.Image);
            Janela.Evento(principal, "OnMouseDown", Janela.Clique);
            Assert.Same(j.C<Bitmap>("bitPrincipalAgcClick"), principal.Image);
            Janela.Evento(principal, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(j.C<Bitmap>("bitPrincipalAgc"), principal.Image);
            Janela.Evento(j.C<PictureBox>("pictureBox5"), "OnClick", EventArgs.Empty);
            Assert.Same(j.C<TabPage>("tabLimiter"), j.Pagina);
            Assert.Same(j.C<Bitmap>("bitLimiterClick"), j.C<PictureBox>("picLimiter").Image);

            // Uma etapa em bypass mostra a figura e o aviso de bypass
            j.C<RadioButton>("rbAgcBPON").Checked = true;
            // With AGC bypass on, leaving the AGC picture after opening its page must show the
            // blinking image, together with the msgAgc notice.
            Janela.Evento(agc, "OnMouseClick", Janela.Clique);
            Janela.Evento(agc, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(j.C<Bitmap>("bitAgcPisca"), agc.Image);
            Assert.True(j.C<Label>("msgAgc").Visible);

            // Paginas liberadas so com o codigo de fabrica: o que os botoes fazem
            foreach (string passo in new[] { "button16_Click tabEscondidos", "button47_Click tabEscondidos2", "button42_Click tabAtualizacao" })
            {
                // These handlers are called directly with a null sender, because their buttons
                // stay hidden without the factory code.
                j.Chama(passo.Split(' ')[0], null, EventArgs.Empty);
                Assert.Same(j.C<TabPage>(passo.Split(' ')[1]), j.Pagina);
            }

            // The tooltip is shown over an AGC slider after the AGC page is opened, and its title
            // is expected to be that page's resource text once Processa has run.
            ToolTip dica = j.C<ToolTip>("toolTipGlobal");
            Janela.Evento(agc, "OnMouseClick", Janela.Clique);
            dica.Show("?", j.C<Control>("tbInputGainLow"));
            j.Processa(50);
            Assert.Equal(Janela.Recurso("ToolTip_Label_tabAGC"), dica.ToolTipTitle);
        }
    }

    [Fact]
    public void Deslizador_RotuloComAUnidadeDaTag()
    {
        using (Janela j = new Janela())
        {
            j.Libera();
            Janela.Evento(j.C<PictureBox>("picAgc"), "OnMouseClick", Janela.Clique);
            Label rotulo = j.C<Label>("lbInformacoes");
            // Sets a slider, fires a mouse move at (10, 5) over it and returns the text of
            // lbInformacoes, which must be visible by then.
            Func<string, int, string> mostra = (nome, valor) =>
            {
                MACTrackBar barra = j.C<MACTrackBar>(nome);
                barra.Value = valor;
                Janela.Evento(barra, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 5, 0));
                Assert.True(rotulo.Visible);
                return rotulo.Text;
            };
            // Scale and unit differ per slider. 25 on the slow release slider reads 2.5 s, and 2
            // on the idle attack reads 4.9 s. On tbAGCxcorrValue, -20 reads OFF and -6 reads 6 dB
            // without the sign.
            Assert.Equal("12 ms", mostra("tbGateFastPeakAtack", 12));
            Assert.Equal("2.5 s", mostra("tbAgcSlowPeakReleaseLow", 25));
            Assert.Equal("4.9 s", mostra("tbAgcIdleAttack", 2));
            Assert.Equal("OFF", mostra("tbAGCxcorrValue", -20));
            Assert.Equal("6 dB", mostra("tbAGCxcorrValue", -6));
            // Leaving the slider hides the label again.
            Janela.Evento(j.C<MACTrackBar>("tbAGCxcorrValue"), "OnMouseLeave", EventArgs.Empty);
            Assert.False(rotulo.Visible);
            j.Clica("button22");
            // The display contrast on the settings page shows one decimal and a percent sign.
            Assert.Equal("25.0 %", mostra("tbContrasteDisplay", 25));
            j.Clica("btnBack");
            Janela.Evento(j.C<PictureBox>("picOut"), "OnMouseClick", Janela.Clique);
            // The volume label ignores the slider's sign: both 25 and -25 read -2.5 dB.
            Assert.Equal("-2.5 dB", mostra("tbLVolume", 25));
            Assert.Equal("-2.5 dB", mostra("tbLVolume", -25));
        }
    }

    [Fact]
    public void Configuracao_DhcpOctetosDepuracaoETeclas()
    {
        using (Janela j = new Janela())
        {
            j.Libera();
            j.Clica("button22");
            string[] octetos = { "ipc1", "ipc4", "mask2", "gw3", "tbDNS4" };
            // Checking DHCP disables every tested octet box, and clearing it enables them again.
            j.C<CheckBox>("chkDHCP").Checked = true;
            Assert.True(octetos.All(o => !j.C<TextBox>(o).Enabled));
            j.C<CheckBox>("chkDHCP").Checked = false;
            Assert.True(octetos.All(o => j.C<TextBox>(o).Enabled));
            // Each octet box refuses letters but accepts digits and backspace, so erasing still
            // works.
            foreach (string octeto in octetos)
            {
                Assert.Equal('\0', Janela.Tecla(j.C<TextBox>(octeto), 'a'));
                Assert.Equal('9', Janela.Tecla(j.C<TextBox>(octeto), '9'));
                Assert.Equal('\b', Janela.Tecla(j.C<TextBox>(octeto), '\b'));
            }
            // cbDebugArea toggles gbDebugArea; the settings page is shown, so Visible reflects the
            // box.
            j.C<CheckBox>("cbDebugArea").Checked = true;
            Assert.True(j.C<GroupBox>("gbDebugArea").Visible);
            j.C<CheckBox>("cbDebugArea").Checked = false;
            Assert.False(j.C<GroupBox>("gbDebugArea").Visible);

            // Ctrl+V on the form must raise the invalid-key message and set SuppressKeyPress; V
            // alone raises no message.
            KeyEventArgs controle = new KeyEventArgs(Keys.Control | Keys.V);
            Assert.Equal("Tecla inválida!", j.Modal(() => Janela.Evento(j.Form, "OnKeyDown", controle)));
            Assert.True(controle.SuppressKeyPress);
            Assert.Null(j.Modal(() => Janela.Evento(j.Form, "OnKeyDown", new KeyEventArgs(Keys.V))));
        }
    }

    [Fact]
    public void Programacao_LimparUmHorarioETeclaNoPreset()
    {
        using (Janela j = new Janela())
        {
            j.Libera();
            j.Clica("button38");
            // Rows 4 and 5 get the same hour and minute, so the test can show that clearing row 5
            // with button49_5 leaves row 4 intact.
            foreach (int posicao in new[] { 4, 5 })
            {
                j.C<ComboBox>("cmbProgHora" + posicao).SelectedIndex = 13;
                j.C<ComboBox>("cmbProgMinuto" + posicao).SelectedIndex = 30;
            }
            j.Clica("button49_5");
            // The cleared combos read -1, that is, no selection.
            Assert.Equal(-1, j.C<ComboBox>("cmbProgHora5").SelectedIndex);
            Assert.Equal(-1, j.C<ComboBox>("cmbProgMinuto5").SelectedIndex);
            Assert.Equal(13, j.C<ComboBox>("cmbProgHora4").SelectedIndex);
            // The preset combo of row 12 refuses a typed letter.
            Assert.Equal('\0', Janela.Tecla(j.C<ComboBox>("cmbProgPreset12"), 'x'));
        }
    }

    [Fact]
    public void Campos_NomeDeFabricaAutoSetETrim()
    {
        using (Janela j = new Janela())
        {
            j.Libera();
            j.Clica("button14");
            // The factory preset name refuses '~' but accepts '}'.
            Assert.Equal('\0', Janela.Tecla(j.C<TextBox>("edtNomePresetFabrica"), '~'));
            Assert.Equal('}', Janela.Tecla(j.C<TextBox>("edtNomePresetFabrica"), '}'));

            // AutoSet is expected to fill in today's date as dd/MM/yyyy, the serial prefix A9- and
            // the model name.
            j.Chama("button42_Click", null, EventArgs.Empty);
            j.Clica("btnAtualizacaoAutoSet");
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), j.C<TextBox>("edtDataConfig").Text);
            Assert.Equal("A9-", j.C<TextBox>("edtSerialConfig").Text);
            Assert.Equal("DAP4FM", j.C<TextBox>("edtModeloConfig").Text);

            // On the input page, button41 resets tbLTrim from 7 to 0.
            Janela.Evento(j.C<PictureBox>("picInput"), "OnMouseClick", Janela.Clique);
            j.C<MACTrackBar>("tbLTrim").Value = 7;
            j.Clica("button41");
            Assert.Equal(0, j.C<MACTrackBar>("tbLTrim").Value);
        }
    }

    [Fact]
    public void Janela_MinimizaEFecha()
    {
        using (Janela j = new Janela())
        {
            j.Libera();
            j.Clica("button13");
            // The state is polled until the window reports Minimized, then it is restored before
            // button10, which must close or hide it.
            j.Espera(() => j.Form.WindowState == FormWindowState.Minimized, "minimizar");
            j.Form.WindowState = FormWindowState.Normal;
            j.Processa(50);
            j.Clica("button10");
            Assert.True(j.Form.IsDisposed || !j.Form.Visible);
        }
    }

    [Fact]
    public void Resumo_EnderecoVaiParaONavegador()
    {
        // Builds a shell script that writes its first argument into the file aberto and points
        // BROWSER at it, so the address the window sends on can be read back. The aberto file is
        // deleted first so an old file cannot satisfy the wait, and chmod makes the script
        // executable.
        string pasta = Path.Combine(Path.GetTempPath(), "dap4fm-navegador");
        Directory.CreateDirectory(pasta);
        string navegador = Path.Combine(pasta, "navegador"), aberto = Path.Combine(pasta, "aberto");
        File.Delete(aberto);
        File.WriteAllText(navegador, "#!/bin/sh\necho \"$1\" > " + aberto + "\n");
        System.Diagnostics.Process.Start("chmod", "+x " + navegador).WaitForExit();
        Environment.SetEnvironmentVariable("BROWSER", navegador);
        using (Janela j = new Janela())
        {
            // button21 must send the summary address; the test waits until the script has written
            // it and compares the trimmed text.
            j.Clica("button21");
            j.Espera(() => File.Exists(aberto) && File.ReadAllText(aberto).Length > 0, "o navegador");
            Assert.Equal("http://vendor.example/pt/dap4-fm-resumo", File.ReadAllText(aberto).Trim());
        }
    }

    [Fact]
    public void Idioma_TextosDosRecursosEDiaMantido()
    {
        using (Janela j = new Janela())
        {
            ComboBox dia = j.C<ComboBox>("cmbDiaSemana");
            // The weekday selection must survive UpdateVisualLanguage, which refills the list with
            // the seven day names from the resources.
            dia.SelectedIndex = 2;
            j.Chama("UpdateVisualLanguage");
            Assert.Equal(2, dia.SelectedIndex);
            Assert.Equal(new[] { "domingo", "segunda", "terca", "quarta", "quinta", "sexta", "sabado" }.Select(Janela.Recurso), dia.Items.Cast<string>());
            // Tooltips, the grid header and the check box and button texts come from resource
            // keys. cbLimiter3Mute uses the shared key cbLimiterXMute, and rbPreEnfase50 uses
            // rbPreEnfase.
            ToolTip dica = j.C<ToolTip>("toolTipGlobal");
            Assert.Equal(Janela.Recurso("tbLTrim"), dica.GetToolTip(j.C<Control>("tbLTrim")));
            Assert.Equal(Janela.Recurso("cbLimiterXMute"), dica.GetToolTip(j.C<Control>("cbLimiter3Mute")));
            Assert.Equal(Janela.Recurso("rbPreEnfase"), dica.GetToolTip(j.C<Control>("rbPreEnfase50")));
            Assert.Equal(Janela.Recurso("finderSerial"), j.C<DataGridViewColumn>("finderSerial").HeaderText);
            Assert.Equal(Janela.Recurso("labelcbExibirAjuda"), j.C<CheckBox>("cbExibirAjuda").Text);
            Assert.Equal(Janela.Recurso("cmd_chkBuzzerON"), j.C<CheckBox>("chkBuzzerON").Text);
            Assert.Equal(Janela.Recurso("btn_btnSalvarPresetUsuario"), j.C<Button>("btnSalvarPresetUsuario").Text);
        }
    }
}
