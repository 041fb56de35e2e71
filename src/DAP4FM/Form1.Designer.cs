using System;
using System.Drawing;
using System.Windows.Forms;
using EConTech.Windows.MACUI;
using VU_MeterLibrary;

namespace DAP4FM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        protected System.Drawing.Bitmap bitAgcPisca;
        protected System.Drawing.Bitmap bitMultPisca;
        protected System.Drawing.Bitmap bitLimiterPisca;
        protected System.Drawing.Bitmap bitOutputPisca;
        protected System.Drawing.Bitmap bitTXPisca;
        protected System.Drawing.Bitmap bitInputClick;
        protected System.Drawing.Bitmap bitAgcClick;
        protected System.Drawing.Bitmap bitMultClick;
        protected System.Drawing.Bitmap bitLimiterClick;
        protected System.Drawing.Bitmap bitDensityClick;
        protected System.Drawing.Bitmap bitOutputClick;
        protected System.Drawing.Bitmap bitTXClick;
        protected System.Drawing.Bitmap bitInputNormal;
        protected System.Drawing.Bitmap bitAgcNormal;
        protected System.Drawing.Bitmap bitMultNormal;
        protected System.Drawing.Bitmap bitLimiterNormal;
        protected System.Drawing.Bitmap bitDensityNormal;
        protected System.Drawing.Bitmap bitOutputNormal;
        protected System.Drawing.Bitmap bitTXNormal;
        protected System.Drawing.Bitmap bitBlocoEntrada1;
        protected System.Drawing.Bitmap bitBlocoEntrada2;
        protected System.Drawing.Bitmap bitBlocoAgc1;
        protected System.Drawing.Bitmap bitBlocoAgc2;
        protected System.Drawing.Bitmap bitBlocoEnhancer1;
        protected System.Drawing.Bitmap bitBlocoEnhancer2;
        protected System.Drawing.Bitmap bitBlocoMult1;
        protected System.Drawing.Bitmap bitBlocoMult2;
        protected System.Drawing.Bitmap bitBlocoLimiter1;
        protected System.Drawing.Bitmap bitBlocoLimiter2;
        protected System.Drawing.Bitmap bitBlocoHF1;
        protected System.Drawing.Bitmap bitBlocoHF2;
        protected System.Drawing.Bitmap bitBlocoSaida3;
        protected System.Drawing.Bitmap bitBlocoSaida4;
        protected System.Drawing.Bitmap bitPrincipalInputsClick;
        protected System.Drawing.Bitmap bitPrincipalAgcClick;
        protected System.Drawing.Bitmap bitPrincipalEquClick;
        protected System.Drawing.Bitmap bitPrincipalMultClick;
        protected System.Drawing.Bitmap bitPrincipalLimClick;
        protected System.Drawing.Bitmap bitPrincipalDbcClick;
        protected System.Drawing.Bitmap bitPrincipalOutClick;
        protected System.Drawing.Bitmap bitPrincipalMpxClick;
        protected System.Drawing.Bitmap bitPrincipalInputsOn;
        protected System.Drawing.Bitmap bitPrincipalAgcOn;
        protected System.Drawing.Bitmap bitPrincipalEquOn;
        protected System.Drawing.Bitmap bitPrincipalMultOn;
        protected System.Drawing.Bitmap bitPrincipalLimOn;
        protected System.Drawing.Bitmap bitPrincipalDbcOn;
        protected System.Drawing.Bitmap bitPrincipalOutOn;
        protected System.Drawing.Bitmap bitPrincipalMpxOn;        
        protected System.Drawing.Bitmap bitPrincipalInput;
        protected System.Drawing.Bitmap bitPrincipalAgc;
        protected System.Drawing.Bitmap bitPrincipalEqu;
        protected System.Drawing.Bitmap bitPrincipalMult;
        protected System.Drawing.Bitmap bitPrincipalLim;
        protected System.Drawing.Bitmap bitPrincipalDbc;
        protected System.Drawing.Bitmap bitPrincipalOut;
        protected System.Drawing.Bitmap bitPrincipalMpx;

        private System.ComponentModel.IContainer components = null;

        private void ReleaseComponents() {
            if (Module1.closeFlag)
            {
                try
                {
                    Module1.CloseHandle(Module1.ov);
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(
                          "{0} Exception CloseHandle. ");
                    System.Console.WriteLine(ex.ToString());
                }
            }

            if (components != null)
            {
                components.Dispose();
            }
        }

        void setaValores()
        {
            System.Console.WriteLine(
                  "setaValores. ");
            bitInputClick = new System.Drawing.Bitmap("itens/abas/INPUT-CLICK.bmp");
            bitAgcClick = new System.Drawing.Bitmap("itens/abas/AGC-CLICK.bmp");
            bitMultClick = new System.Drawing.Bitmap("itens/abas/MULTIBAND-AGC-CLICK.bmp");
            bitLimiterClick = new System.Drawing.Bitmap("itens/abas/MULTIBAND-LIMITER-CLICK.bmp");
            bitDensityClick = new System.Drawing.Bitmap("itens/abas/HF_PROCESS-CLICK.bmp");
            bitOutputClick = new System.Drawing.Bitmap("itens/abas/OUTPUT-CLICK.bmp");
            bitTXClick = new System.Drawing.Bitmap("itens/abas/OUTPUT-TX-CLICK.bmp");
            
            bitInputNormal = new System.Drawing.Bitmap("itens/abas/INPUT.bmp");
            bitAgcNormal = new System.Drawing.Bitmap("itens/abas/AGC.bmp");
            bitMultNormal = new System.Drawing.Bitmap("itens/abas/MULTIBAND-AGC.bmp");
            bitLimiterNormal = new System.Drawing.Bitmap("itens/abas/MULTIBAND-LIMITER.bmp");
            bitDensityNormal = new System.Drawing.Bitmap("itens/abas/HF_PROCESS.bmp");
            bitOutputNormal = new System.Drawing.Bitmap("itens/abas/OUTPUT.bmp");
            bitTXNormal = new System.Drawing.Bitmap("itens/abas/OUTPUT-TX.bmp"); 
        
            bitAgcPisca = new System.Drawing.Bitmap("itens/abas/AGC-BYPASS.bmp");
            bitMultPisca = new System.Drawing.Bitmap("itens/abas/MULTIBAND-AGC-BYPASS.bmp");
            bitLimiterPisca = new System.Drawing.Bitmap("itens/abas/MULTIBAND-LIMITER-BYPASS.bmp");
            bitOutputPisca = new System.Drawing.Bitmap("itens/abas/OUTPUT-BYPASS.bmp");
            bitTXPisca = new System.Drawing.Bitmap("itens/abas/OUTPUT-TX-BYPASS.bmp");

            bitBlocoEntrada1 = new System.Drawing.Bitmap("itens/chaves/B1-1.bmp");
            bitBlocoEntrada2 = new System.Drawing.Bitmap("itens/chaves/B1-2.bmp");
            bitBlocoAgc1 = new System.Drawing.Bitmap("itens/chaves/B2-1.bmp");
            bitBlocoAgc2 = new System.Drawing.Bitmap("itens/chaves/B2-2.bmp");
            bitBlocoEnhancer1 = new System.Drawing.Bitmap("itens/chaves/B1-1.bmp");
            bitBlocoEnhancer2 = new System.Drawing.Bitmap("itens/chaves/B1-2.bmp");
            bitBlocoMult1 = new System.Drawing.Bitmap("itens/chaves/B2-1.bmp");
            bitBlocoMult2 = new System.Drawing.Bitmap("itens/chaves/B2-2.bmp");
            bitBlocoLimiter1 = new System.Drawing.Bitmap("itens/chaves/B2-1.bmp");
            bitBlocoLimiter2 = new System.Drawing.Bitmap("itens/chaves/B2-2.bmp");
            bitBlocoHF1 = new System.Drawing.Bitmap("itens/chaves/B2-1.bmp");
            bitBlocoHF2 = new System.Drawing.Bitmap("itens/chaves/B2-2.bmp");
            bitBlocoSaida3 = new System.Drawing.Bitmap("itens/chaves/B2-1.bmp");
            bitBlocoSaida4 = new System.Drawing.Bitmap("itens/chaves/B2-2.bmp");

            bitPrincipalInputsClick = new System.Drawing.Bitmap("itens/principal/INPUTS-CLICK.bmp");
            bitPrincipalAgcClick = new System.Drawing.Bitmap("itens/principal/AGC-CLICK.bmp");
            bitPrincipalEquClick = new System.Drawing.Bitmap("itens/principal/ENHANCER-CLICK.bmp");
            bitPrincipalMultClick = new System.Drawing.Bitmap("itens/principal/MULTIBAND-CLICK.bmp");
            bitPrincipalLimClick = new System.Drawing.Bitmap("itens/principal/LIMITER-CLICK.bmp");
            bitPrincipalDbcClick = new System.Drawing.Bitmap("itens/principal/DENSITY-CLICK.bmp");
            bitPrincipalOutClick = new System.Drawing.Bitmap("itens/principal/OUTPUTS-CLICK.bmp");
            bitPrincipalMpxClick = new System.Drawing.Bitmap("itens/principal/TX-CLICK.bmp");

            bitPrincipalInputsOn = new System.Drawing.Bitmap("itens/principal/INPUTS-ON.bmp");
            bitPrincipalAgcOn = new System.Drawing.Bitmap("itens/principal/AGC-ON.bmp");
            bitPrincipalEquOn = new System.Drawing.Bitmap("itens/principal/ENHANCER-ON.bmp");
            bitPrincipalMultOn = new System.Drawing.Bitmap("itens/principal/MULTIBAND-ON.bmp");
            bitPrincipalLimOn = new System.Drawing.Bitmap("itens/principal/LIMITER-ON.bmp");
            bitPrincipalDbcOn = new System.Drawing.Bitmap("itens/principal/DENSITY-ON.bmp");
            bitPrincipalOutOn = new System.Drawing.Bitmap("itens/principal/OUTPUTS-ON.bmp");
            bitPrincipalMpxOn = new System.Drawing.Bitmap("itens/principal/TX-ON.bmp");            
     
            bitPrincipalInput = new System.Drawing.Bitmap("itens/principal/INPUTS.bmp");
            bitPrincipalAgc = new System.Drawing.Bitmap("itens/principal/AGC.bmp");
            bitPrincipalEqu = new System.Drawing.Bitmap("itens/principal/ENHANCER.bmp");
            bitPrincipalMult = new System.Drawing.Bitmap("itens/principal/MULTIBAND.bmp");
            bitPrincipalLim = new System.Drawing.Bitmap("itens/principal/LIMITER.bmp");
            bitPrincipalDbc = new System.Drawing.Bitmap("itens/principal/DENSITY.bmp");
            bitPrincipalOut = new System.Drawing.Bitmap("itens/principal/OUTPUTS.bmp");
            bitPrincipalMpx = new System.Drawing.Bitmap("itens/principal/TX.bmp");
        }

        private Button btnExport, btnFinder, btnImport, btnSalvarPresetUsuario, btnSendNetwork;
        private CheckBox cbDeEnfaseON, cbEnhancerHold, cbEnhancerSoft, cbExibirAjuda, cbFiltrosPR, cbLimiter1Mute,
            cbLimiter2Mute, cbLimiter3Mute, cbLimiter4Mute, cbPreEnfaseLimiterBypass, cbSafety, cbSafetyTX,
            chkBuzzerON, chkDHCP, chkHabilitarDebug;
        private ComboBox cbInputFilters, cbInputLowPassFilter, cbOutputFilterMonitor, cmbDiaSemana, cmbIdioma,
            cmbPosicaoPreset, cmbProgHora1, cmbProgHora2, cmbProgHora3, cmbProgHora4, cmbProgHora5, cmbProgHora6,
            cmbProgHora7, cmbProgHora8, cmbProgHora9, cmbProgHora10, cmbProgHora11, cmbProgHora12, cmbProgMinuto1,
            cmbProgMinuto2, cmbProgMinuto3, cmbProgMinuto4, cmbProgMinuto5, cmbProgMinuto6, cmbProgMinuto7,
            cmbProgMinuto8, cmbProgMinuto9, cmbProgMinuto10, cmbProgMinuto11, cmbProgMinuto12, cmbProgPreset1,
            cmbProgPreset2, cmbProgPreset3, cmbProgPreset4, cmbProgPreset5, cmbProgPreset6, cmbProgPreset7,
            cmbProgPreset8, cmbProgPreset9, cmbProgPreset10, cmbProgPreset11, cmbProgPreset12;
        private DataGridViewTextBoxColumn finderIP, finderPorta, finderSerial, finderVersao, finderDescricao;
        private MACTrackBar tb1000, tb125, tb2000, tb250, tb31, tb4000, tb62, tb8000, tbAGCMBxcorrValue,
            tbAGCxcorrValue, tbAgcHoldThreshold, tbAgcHoldTime, tbAgcIdleAttack, tbAgcLowIdleLevel, tbAgcRatioHigh,
            tbAgcRatioLow, tbAgcSlowPeakAtackHI, tbAgcSlowPeakAtackLow, tbAgcSlowPeakReleaseHI,
            tbAgcSlowPeakReleaseLow, tbAgcThresholdHI, tbAgcThresholdLow, tbClipperMonitorThreshold,
            tbClipperTX1FinalThreshold, tbClipperTX1Threshold, tbContrasteDisplay, tbDLVolume, tbDRVolume,
            tbEnhancerHighAttack, tbEnhancerHighGain, tbEnhancerHighRelease, tbEnhancerHighTh,
            tbEnhancerHoldThreshold, tbGateFastPeakAtack, tbGateFastPeakRelease, tbGateGateAtack,
            tbGateGateMaxAtn, tbGateGateRelease, tbGateGateThreshold, tbGateHoldReleaseTime, tbInputGainHI,
            tbInputGainLow, tbKneeThreshold1, tbKneeThreshold2, tbLTrim, tbLVolume, tbLimiterAttackHI,
            tbLimiterAttackLow, tbLimiterAttackMH, tbLimiterAttackML, tbLimiterClipperHI, tbLimiterClipperLow,
            tbLimiterDecayHI, tbLimiterDecayLow, tbLimiterDecayMH, tbLimiterDecayML, tbLimiterGanhoHI,
            tbLimiterGanhoLow, tbLimiterGanhoMH, tbLimiterGanhoML, tbLimiterPE_gain, tbLimiterPE_th,
            tbLimiterSlopeHI, tbLimiterSlopeLow, tbLimiterSlopeMH, tbLimiterSlopeML, tbLimiterThresholdHI,
            tbLimiterThresholdLow, tbLimiterThresholdMH, tbLimiterThresholdML, tbMulHoldThreshold, tbMulHoldTime,
            tbMulInputGainHI, tbMulInputGainLow, tbMulInputGainMH, tbMulInputGainML, tbMulSlowPeakAtackHI,
            tbMulSlowPeakAtackLow, tbMulSlowPeakAtackMH, tbMulSlowPeakAtackML, tbMulSlowPeakReleaseHI,
            tbMulSlowPeakReleaseLow, tbMulSlowPeakReleaseMH, tbMulSlowPeakReleaseML, tbMultRatioHI, tbMultRatioLow,
            tbMultRatioMH, tbMultRatioML, tbMultThresholdHI, tbMultThresholdLow, tbMultThresholdMH,
            tbMultThresholdML, tbNivelPiloto, tbPreEnfaseFixaSelect, tbPreEnfaseLimiterAttack,
            tbPreEnfaseLimiterRatio, tbPreEnfaseLimiterRelease, tbRVolume, tbReleaseHoldAgc, tbStereoAmb,
            tbStereoEfx, tbVolFinalLR, tbVolumeByPass, tbVolumeFinalTX1, tbVolumeGanho, tbVolumeGanhoMult,
            tbVolumeInputAnalog, tbVolumeInputDigital, tbVolumeMPXTrimL, tbVolumeMPXTrimR, tbVolumeMpx,
            tbVolumeOutputAttn, tbVolumeTX1, tbVolumeTX2;
        private Label labelConexaoIP, labelConexaoPort, labelDNS, labelDescription, labelDia, labelDisplayContrast,
            labelEthernetConnect, labelGW, labelHora, labelIP, labelLanguage, labelMask, labelNetworkSetup,
            labelOptionsSetup, labelPassword, labelPasswordCheck, labelPort, labelPresetName, labelPresetObs,
            labelPresetPos, labelUserPresets, lbDefaultPresets, lbDigitalSampleRate, lbInformacoes, msgAgc,
            msgEnhancer, msgLR, msgLimiter, msgLimiterMute, msgMult;
        private ListBox listaPresetUsuario;
        private PictureBox picBlocoAgc, picBlocoEnhancer, picBlocoEntrada, picBlocoHF, picBlocoLimiter, picBlocoMult,
            picBlocoSaida2;
        private RadioButton radioGHhold1, radioGHhold2, radioGHholdR, radioGHholdR2, radioGateEnabled, rbAgcBPOFF,
            rbAgcBPON, rbBPProcessadorOFF, rbBPProcessadorON, rbDLR_LPR, rbDLR_MonoL, rbDLR_MonoLR, rbDLR_MonoR,
            rbDLR_Stereo, rbEnhancerBypassOFF, rbEnhancerBypassON, rbEnhancerHighFc1, rbEnhancerHighFc2,
            rbEnhancerHighFc3, rbEnhancerLowFc1, rbEnhancerLowFc2, rbEnhancerLowFc3, rbEnhancerLowFc4,
            rbEnhancerMidFc1, rbEnhancerMidFc2, rbEnhancerMidFc3, rbEntradaAesEbu, rbEntradaAnalogica, rbFilter100,
            rbFilter150, rbFilter200, rbFilter250, rbFilter80, rbInputAnalogMonoL, rbInputAnalogMonoLR,
            rbInputAnalogMonoR, rbInputAnalogStereo, rbInputDigitalMonoL, rbInputDigitalMonoLR, rbInputDigitalMonoR,
            rbInputDigitalStereo, rbLR_LPR, rbLR_MonoL, rbLR_MonoLR, rbLR_MonoR, rbLR_Stereo, rbLimBPOFF, rbLimBPON,
            rbMPX, rbMpxMono, rbMpxStereo, rbMultBPOFF, rbMultBPON, rbPiloto, rbPreEnfase50, rbPreEnfase75;
        private System.Windows.Forms.Timer timerAlive, timerEnvioPreset;
        private TabPage tabAgc, tabAtualizacao, tabConexao, tabConfiguracao, tabDualBandClipper, tabEntrada,
            tabEscondidos, tabEscondidos2, tabLimiter, tabMultibanda, tabPreset, tabProgramacao, tabSaidaMonitor,
            tabSaidaTX, tabSenha;
        private TextBox edtDataConfig, edtDescription, edtModeloConfig, edtNomePresetFabrica, edtObsConfig,
            edtObsFabrica, edtSerialConfig, gw1, gw2, gw3, gw4, ipc1, ipc2, ipc3, ipc4, mask1, mask2, mask3, mask4,
            portac, tbDNS1, tbDNS2, tbDNS3, tbDNS4, txthora, txtminuto;
        private ToolTip toolTipGlobal;
        private VuMeter imgEnhancerHighHold, imgEnhancerHighSoft, imgEnhancerLowHold, imgEnhancerLowSoft,
            imgEnhancerMidHold, imgEnhancerMidSoft, imgGate, imgHAgc1, imgHAgc2, imgHAgc3, imgHAgc4, imgHAgc5,
            imgHAgc6, imgHRAgc1, imgHRAgc2, imgHRAgc3, imgHRAgc4, imgHRAgc5, imgHRAgc6, imgLim1, imgLim2, imgLim3,
            imgLim4, imgOverIL, imgOverIR, ledAGC1xcorr, ledAGC2xcorr, ledAGC3xcorr, ledAGC4xcorr, ledAGC5xcorr,
            ledAGC6xcorr, vuAgcYnL, vuAgcYnR, vuAnalogico, vuDigital, vuEnhancerHigh, vuEnhancerLow, vuEnhancerMid,
            vuEnhancerStereo, vuMeter1, vuMeter2, vuMeter3, vuMeter4, vuMeter5, vuMeter6, vuMeter7, vuMeter8,
            vuMeter9, vuMeter10, vuMeter11, vuMeter12, vuMeter13, vuMeter14, vuMeter15, vuMeter16, vuMeter17,
            vuMeter18, vuMeter19, vuMeter20, vuMeter21, vuMeter22, vuMeter23, vuMeter24, vuMeter26, vuMeter27,
            vuMeter28, vuMeter29, vuMeter30, vuMeter31, vuMeter34, vuMeter35, vuMeter36, vuMeter37, vuMeter38,
            vuMeter39, vuMeter40, vuMeter41, vuMeter42, vuMeter43, vuMeter44, vuMeter45, vuMeter46, vuMeter47,
            vuMeter48, vuMeter49, vuMeter50, vuMeter51, vuMeter52, vuMeter53, vuMeter54, vuMeter55, vuMeter56,
            vuMeter59, vuMeter60, vuMultXnL, vuMultXnR;

        /// <summary>
        /// Cria, posiciona e liga os controles da janela: a faixa de etapas em cima e o Menu de
        /// paginas (abas sem cabecalho) embaixo. Cada pagina dispoe seus controles em fluxo.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTipGlobal = new ToolTip(components);
            toolTipGlobal.Popup += toolTipGlobal_Popup;
            FormUpdateTimer = Relogio(100, FormUpdateTimer_Tick);
            timerAlive = Relogio(1000, timerAlive_Tick);
            timerEnvioPreset = Relogio(200, timerEnvioPreset_Tick);
            Relogio(1000, timerReconnect_Tick).Enabled = true;
            timeOut = Relogio(1000, timeOut_Tick);
            exportPreset = new SaveFileDialog();

            Text = "DAP 4 FM";
            ClientSize = new Size(1000, 720);
            KeyPreview = true;
            KeyDown += Form1_KeyDown;
            Menu = new TabControl { Dock = DockStyle.Fill, Appearance = TabAppearance.FlatButtons, ItemSize = new Size(0, 1), SizeMode = TabSizeMode.Fixed };
            Controls.Add(Menu);

            // Faixa de etapas, fora do Menu
            FlowLayoutPanel p = Poe(this, new FlowLayoutPanel { Dock = DockStyle.Top }, 0, 44);
            picInput = Etapa(p, 0); picAgc = Etapa(p, 1); picMult = Etapa(p, 2); picLimiter = Etapa(p, 3);
            picDensity = Etapa(p, 4); picOut = Etapa(p, 5); picMpx = Etapa(p, 6);
            Botao(p, "btnBack", "Início", btnBack_Click);
            button13 = Botao(p, "button13", "Minimizar", button13_Click);
            Botao(p, "button10", "Fechar", button10_Click);
            lbInformacoes = Poe(this, new Label { AutoSize = true, BackColor = SystemColors.Info, Visible = false }, 0, 0);

            p = Pagina(out tabInicial);
            lbBloqueado = Rotulo(p, "");
            lbBloqueado.ForeColor = Color.Red;
            p.SetFlowBreak(lbBloqueado, true);
            btnMainEntradas = Principal(p, 0); pictureBox2 = Principal(p, 1); pictureBox3 = Principal(p, 2);
            pictureBox4 = Principal(p, 3); pictureBox5 = Principal(p, 4); pictureBox6 = Principal(p, 5);
            pictureBox7 = Principal(p, 6); pictureBox12 = Principal(p, 7);
            vuMeter2 = Medidor(p); vuMeter3 = Medidor(p); vuMeter1 = Medidor(p); vuMeter4 = Medidor(p);
            vuMeter5 = Medidor(p); vuMeter6 = Medidor(p); vuAnalogico = Led(p); vuDigital = Led(p);
            lbDigitalSampleRate = Rotulo(p, "--");
            button14 = Botao(p, "button14", "Presets", button14_Click);
            button22 = Botao(p, "button22", "Configuração", (s, e) => Menu.SelectedTab = tabConfiguracao);
            button38 = Botao(p, "button38", "Programação", (s, e) => Menu.SelectedTab = tabProgramacao);
            Botao(p, "button43", "Senha", button43_Click_1);
            button16 = Botao(p, "button16", "Avançado", button16_Click);
            button47 = Botao(p, "button47", "Avançado 2", button47_Click);
            button42 = Botao(p, "button42", "Atualização", button42_Click);
            Botao(p, "button21", "Resumo", button21_Click);
            p.SetFlowBreak(Botao(p, "button43b", "Ler ajustes", button43_Click), true);
            labelEthernetConnect = Rotulo(p);
            labelConexaoIP = Rotulo(p);
            txtIPConnection = Texto(p, 110);
            txtIPConnection.Text = "127.0.0.1";
            txtIPConnection.TextChanged += txtIPConnection_TextChanged;
            labelConexaoPort = Rotulo(p);
            porta = Texto(p, 50);
            porta.Text = "5000";
            porta.TextChanged += porta_TextChanged;
            btnEthernetConnect = Botao(p, "btnEthernetConnect", "", btnEthernetConnect_Click);
            btnFinder = Botao(p, "btnFinder", "", btnFinder_Click_1);
            gridFinder = Poe(p, new DataGridView { ReadOnly = true, RowHeadersVisible = false }, 640, 120);
            gridFinder.Columns.AddRange(new DataGridViewColumn[] {
                finderIP = new DataGridViewTextBoxColumn(), finderPorta = new DataGridViewTextBoxColumn(),
                finderSerial = new DataGridViewTextBoxColumn(), finderVersao = new DataGridViewTextBoxColumn(),
                finderDescricao = new DataGridViewTextBoxColumn() });
            gridFinder.CellContentClick += gridFinder_CellContentClick;

            p = Pagina(out tabEntrada);
            FlowLayoutPanel g = Grupo(p);
            rbEntradaAnalogica = Radio(g, "Analógica"); rbEntradaAesEbu = Radio(g, "AES/EBU");
            g = Grupo(p);
            rbInputAnalogStereo = Radio(g, "Estéreo"); rbInputAnalogMonoLR = Radio(g, "Mono L+R");
            rbInputAnalogMonoL = Radio(g, "Mono L"); rbInputAnalogMonoR = Radio(g, "Mono R");
            g = Grupo(p);
            rbInputDigitalStereo = Radio(g, "Estéreo"); rbInputDigitalMonoLR = Radio(g, "Mono L+R");
            rbInputDigitalMonoL = Radio(g, "Mono L"); rbInputDigitalMonoR = Radio(g, "Mono R");
            g = Grupo(p);
            rbFilter80 = Radio(g, "80 Hz"); rbFilter100 = Radio(g, "100 Hz"); rbFilter150 = Radio(g, "150 Hz");
            rbFilter200 = Radio(g, "200 Hz"); rbFilter250 = Radio(g, "250 Hz");
            cbInputFilters = Combo(p, "Plano", "Filtro 1", "Filtro 2", "Filtro 3", "Filtro 4");
            cbInputLowPassFilter = Combo(p, "Passa-baixa 1", "Passa-baixa 2");
            cbFiltrosPR = Caixa(p, "Filtro PR");
            tbVolumeInputAnalog = Barra(p, 3, -27, 27); tbVolumeInputDigital = Barra(p, 9, -300, 120);
            tbLTrim = Barra(p, 12, -12, 12);
            Botao(p, "button41", "Trim 0", button41_Click);
            vuMeter19 = Medidor(p); vuMeter18 = Medidor(p); vuMeter50 = Medidor(p); vuMeter49 = Medidor(p);
            imgOverIL = Led(p); imgOverIR = Led(p);
            picBlocoEntrada = Bloco(p);
            Botao(p, "button27", "AGC >", button27_Click);

            p = Pagina(out tabAgc);
            tbAgcThresholdLow = Barra(p, 0, -60, 20); tbAgcSlowPeakAtackLow = Barra(p, 5, 0, 1000);
            tbAgcSlowPeakReleaseLow = Barra(p, 1, 0, 200); tbInputGainLow = Barra(p, 0, -30, 30);
            tbAgcThresholdHI = Barra(p, 0, -60, 20); tbAgcSlowPeakAtackHI = Barra(p, 5, 0, 1000);
            tbAgcSlowPeakReleaseHI = Barra(p, 1, 0, 200); tbInputGainHI = Barra(p, 0, -30, 30);
            tbAgcHoldThreshold = Barra(p, 0, -60, 20); tbAgcHoldTime = Barra(p, 1, 0, 200);
            tbReleaseHoldAgc = Barra(p, 4, 0, 10000); tbAgcRatioLow = Barra(p, 14, 0, 100);
            tbAgcRatioHigh = Barra(p, 14, 0, 100); tbAgcLowIdleLevel = Barra(p, 10, 0, 60);
            tbAgcIdleAttack = Barra(p, 0x10, 1, 50);
            tbGateFastPeakAtack = Barra(p, 5, 0, 1000);
            tbGateFastPeakAtack.ValueChanged += tbGateFastPeakAtack_ValueChanged;
            tbGateFastPeakRelease = Barra(p, 5, 0, 1000); tbGateGateThreshold = Barra(p, 0, -80, 0);
            tbGateGateAtack = Barra(p, 5, 0, 1000); tbGateGateRelease = Barra(p, 5, 0, 1000);
            tbGateGateMaxAtn = Barra(p, 10, 0, 60); tbGateHoldReleaseTime = Barra(p, 4, 0, 10000);
            radioGateEnabled = Radio(Grupo(p), "Gate");
            g = Grupo(p);
            radioGHhold1 = Radio(g, "Hold"); radioGHholdR = Radio(g, "Release");
            g = Grupo(p);
            rbAgcBPOFF = Radio(g, "Ativo"); rbAgcBPON = Radio(g, "Bypass");
            picBlocoAgc = Bloco(p);
            msgAgc = Aviso(p, "AGC em bypass!");
            imgHAgc1 = Led(p); imgHRAgc1 = Led(p); imgHAgc2 = Led(p); imgHRAgc2 = Led(p); imgGate = Led(p);
            vuAgcYnR = Medidor(p); vuAgcYnL = Medidor(p); vuMeter27 = Medidor(p); vuMeter26 = Medidor(p);
            vuMeter7 = Medidor(p); vuMeter8 = Medidor(p); vuMeter9 = Medidor(p); vuMeter10 = Medidor(p);
            Botao(p, "button6", "< Entrada", button6_Click_1);
            Botao(p, "button28", "Enhancer >", button28_Click);

            p = Pagina(out tabEqualizador);
            tb31 = Barra(p, 12, -24, 24); tb62 = Barra(p, 12, -24, 24); tb125 = Barra(p, 12, -24, 24);
            tb250 = Barra(p, 12, -24, 24); tb1000 = Barra(p, 12, -24, 24); tb2000 = Barra(p, 12, -24, 24);
            tb4000 = Barra(p, 12, -24, 24); tb8000 = Barra(p, 12, -24, 24);
            tbEnhancerHighTh = Barra(p, 0, -60, 20); tbEnhancerHighGain = Barra(p, 15, -12, 24);
            tbEnhancerHighAttack = Barra(p, 5, 0, 1000); tbEnhancerHighRelease = Barra(p, 5, 0, 1000);
            tbEnhancerHoldThreshold = Barra(p, 0, -60, 20); tbStereoEfx = Barra(p, 14, 0, 100);
            tbStereoAmb = Barra(p, 14, 0, 100); tbVolumeGanho = Barra(p, 0, -30, 30);
            g = Grupo(p);
            rbEnhancerLowFc1 = Radio(g, "Graves 1"); rbEnhancerLowFc2 = Radio(g, "Graves 2");
            rbEnhancerLowFc3 = Radio(g, "Graves 3"); rbEnhancerLowFc4 = Radio(g, "Graves 4");
            g = Grupo(p);
            rbEnhancerMidFc1 = Radio(g, "Médios 1"); rbEnhancerMidFc2 = Radio(g, "Médios 2");
            rbEnhancerMidFc3 = Radio(g, "Médios 3");
            g = Grupo(p);
            rbEnhancerHighFc1 = Radio(g, "Agudos 1"); rbEnhancerHighFc2 = Radio(g, "Agudos 2");
            rbEnhancerHighFc3 = Radio(g, "Agudos 3");
            g = Grupo(p);
            rbEnhancerBypassOFF = Radio(g, "Ativo"); rbEnhancerBypassON = Radio(g, "Bypass");
            cbEnhancerHold = Caixa(p, "Hold"); cbEnhancerSoft = Caixa(p, "Soft");
            picBlocoEnhancer = Bloco(p);
            msgEnhancer = Aviso(p, "Enhancer em bypass!");
            vuEnhancerLow = Medidor(p); vuEnhancerMid = Medidor(p); vuEnhancerHigh = Medidor(p);
            vuEnhancerStereo = Medidor(p);
            imgEnhancerLowHold = Led(p); imgEnhancerLowSoft = Led(p); imgEnhancerMidHold = Led(p);
            imgEnhancerMidSoft = Led(p); imgEnhancerHighHold = Led(p); imgEnhancerHighSoft = Led(p);
            Botao(p, "button9", "< AGC", button9_Click);
            Botao(p, "button29", "Multibanda >", button29_Click);

            p = Pagina(out tabMultibanda);
            tbMultThresholdLow = Barra(p, 0, -60, 20); tbMultThresholdML = Barra(p, 0, -60, 20);
            tbMultThresholdMH = Barra(p, 0, -60, 20); tbMultThresholdHI = Barra(p, 0, -60, 20);
            tbMulSlowPeakAtackLow = Barra(p, 5, 0, 1000); tbMulSlowPeakAtackML = Barra(p, 5, 0, 1000);
            tbMulSlowPeakAtackMH = Barra(p, 5, 0, 1000); tbMulSlowPeakAtackHI = Barra(p, 5, 0, 1000);
            tbMulSlowPeakReleaseLow = Barra(p, 5, 0, 1000); tbMulSlowPeakReleaseML = Barra(p, 5, 0, 1000);
            tbMulSlowPeakReleaseMH = Barra(p, 5, 0, 1000); tbMulSlowPeakReleaseHI = Barra(p, 5, 0, 1000);
            tbMulInputGainLow = Barra(p, 0, -30, 30); tbMulInputGainML = Barra(p, 0, -30, 30);
            tbMulInputGainMH = Barra(p, 0, -30, 30); tbMulInputGainHI = Barra(p, 0, -30, 30);
            tbMultRatioLow = Barra(p, 14, 0, 100); tbMultRatioML = Barra(p, 14, 0, 100);
            tbMultRatioMH = Barra(p, 14, 0, 100); tbMultRatioHI = Barra(p, 14, 0, 100);
            tbMulHoldThreshold = Barra(p, 0, -60, 20); tbMulHoldTime = Barra(p, 1, 0, 200);
            tbVolumeGanhoMult = Barra(p, 0, -30, 30);
            g = Grupo(p);
            radioGHhold2 = Radio(g, "Hold"); radioGHholdR2 = Radio(g, "Release");
            radioGHholdR2.CheckedChanged += radioGHhold2_CheckedChanged;
            g = Grupo(p);
            rbMultBPOFF = Radio(g, "Ativo"); rbMultBPON = Radio(g, "Bypass");
            picBlocoMult = Bloco(p);
            msgMult = Aviso(p, "Multibanda em bypass!");
            vuMultXnR = Medidor(p); vuMultXnL = Medidor(p); vuMeter52 = Medidor(p); vuMeter53 = Medidor(p);
            vuMeter54 = Medidor(p); vuMeter55 = Medidor(p); vuMeter45 = Medidor(p); vuMeter47 = Medidor(p);
            vuMeter48 = Medidor(p); vuMeter56 = Medidor(p);
            imgHAgc3 = Led(p); imgHRAgc3 = Led(p); imgHAgc4 = Led(p); imgHRAgc4 = Led(p);
            imgHAgc5 = Led(p); imgHRAgc5 = Led(p); imgHAgc6 = Led(p); imgHRAgc6 = Led(p);
            Botao(p, "button15", "< Enhancer", button15_Click);
            Botao(p, "button30", "Limiter >", button30_Click);

            p = Pagina(out tabLimiter);
            tbLimiterThresholdLow = Barra(p, 0, -60, 20); tbLimiterThresholdML = Barra(p, 0, -60, 20);
            tbLimiterThresholdMH = Barra(p, 0, -60, 20); tbLimiterThresholdHI = Barra(p, 0, -60, 20);
            tbLimiterAttackLow = Barra(p, 5, 0, 1000); tbLimiterAttackML = Barra(p, 5, 0, 1000);
            tbLimiterAttackMH = Barra(p, 5, 0, 1000); tbLimiterAttackHI = Barra(p, 5, 0, 1000);
            tbLimiterDecayLow = Barra(p, 5, 0, 1000); tbLimiterDecayML = Barra(p, 5, 0, 1000);
            tbLimiterDecayMH = Barra(p, 5, 0, 1000); tbLimiterDecayHI = Barra(p, 5, 0, 1000);
            tbLimiterSlopeLow = Barra(p, 13, 0, 100); tbLimiterSlopeML = Barra(p, 13, 0, 100);
            tbLimiterSlopeMH = Barra(p, 13, 0, 100); tbLimiterSlopeHI = Barra(p, 13, 0, 100);
            tbLimiterGanhoLow = Barra(p, 0, -70, 30); tbLimiterGanhoML = Barra(p, 0, -70, 30);
            tbLimiterGanhoMH = Barra(p, 0, -70, 30); tbLimiterGanhoHI = Barra(p, 0, -70, 30);
            tbLimiterClipperLow = Barra(p, 11, -200, 50); tbLimiterClipperHI = Barra(p, 11, -200, 50);
            tbKneeThreshold1 = Barra(p, 15, -12, 24); tbKneeThreshold2 = Barra(p, 15, -12, 24);
            cbLimiter1Mute = Caixa(p, "Mudo 1"); cbLimiter2Mute = Caixa(p, "Mudo 2");
            cbLimiter3Mute = Caixa(p, "Mudo 3"); cbLimiter4Mute = Caixa(p, "Mudo 4");
            g = Grupo(p);
            rbLimBPOFF = Radio(g, "Ativo"); rbLimBPON = Radio(g, "Bypass");
            picBlocoLimiter = Bloco(p);
            msgLimiter = Aviso(p, "Limiter em bypass!");
            msgLimiterMute = Aviso(p, "Banda do limiter muda!");
            vuMeter44 = Medidor(p); vuMeter43 = Medidor(p); vuMeter42 = Medidor(p); vuMeter40 = Medidor(p);
            vuMeter14 = Medidor(p); vuMeter13 = Medidor(p); vuMeter12 = Medidor(p); vuMeter11 = Medidor(p);
            vuMeter39 = Medidor(p); vuMeter38 = Medidor(p); vuMeter37 = Medidor(p); vuMeter36 = Medidor(p);
            imgLim1 = Led(p); imgLim2 = Led(p); imgLim3 = Led(p); imgLim4 = Led(p);
            Botao(p, "button31", "< Multibanda", button31_Click);
            Botao(p, "button11", "Clipper >", button11_Click);

            p = Pagina(out tabDualBandClipper);
            tbPreEnfaseFixaSelect = Barra(p, 0x12, 0, 150);
            picBlocoHF = Bloco(p);
            vuMeter35 = Medidor(p); vuMeter31 = Medidor(p); vuMeter34 = Medidor(p); vuMeter24 = Medidor(p);
            vuMeter29 = Medidor(p); vuMeter23 = Medidor(p); vuMeter28 = Medidor(p); vuMeter22 = Medidor(p);
            Botao(p, "button17", "< Limiter", button17_Click);
            Botao(p, "button12", "Saída >", button12_Click);

            p = Pagina(out tabSaidaMonitor);
            g = Grupo(p);
            rbPreEnfase75 = Radio(g, "75 us"); rbPreEnfase50 = Radio(g, "50 us");
            cbDeEnfaseON = Caixa(p, "De-ênfase");
            g = Grupo(p);
            rbBPProcessadorOFF = Radio(g, "Processado"); rbBPProcessadorON = Radio(g, "Bypass");
            g = Grupo(p);
            rbLR_Stereo = Radio(g, "Estéreo"); rbLR_MonoLR = Radio(g, "Mono L+R"); rbLR_MonoL = Radio(g, "Mono L");
            rbLR_MonoR = Radio(g, "Mono R"); rbLR_LPR = Radio(g, "L / R");
            cbOutputFilterMonitor = Combo(p, "Filtro ligado", "Filtro desligado");
            tbLVolume = Barra(p, 7, -300, 300); tbRVolume = Barra(p, 7, -300, 300);
            tbVolFinalLR = Barra(p, 6, -30, 30); tbVolumeByPass = Barra(p, 0, 0, 40);
            tbVolumeOutputAttn = Barra(p, 7, -300, 300); tbClipperMonitorThreshold = Barra(p, 9, -200, 50);
            cbSafety = Caixa(p, "Segurança");
            picBlocoSaida2 = Bloco(p);
            msgLR = Aviso(p, "Processador em bypass!");
            vuMeter16 = Medidor(p); vuMeter20 = Medidor(p); vuMeter59 = Medidor(p); vuMeter15 = Medidor(p);
            vuMeter60 = Medidor(p);
            Botao(p, "button18", "< Clipper", button18_Click);
            Botao(p, "button32", "MPX >", button32_Click);

            p = Pagina(out tabSaidaTX);
            g = Grupo(p);
            rbMPX = Radio(g, "MPX"); rbPiloto = Radio(g, "Piloto");
            g = Grupo(p);
            rbMpxStereo = Radio(g, "Estéreo"); rbMpxMono = Radio(g, "Mono");
            g = Grupo(p);
            rbDLR_Stereo = Radio(g, "Estéreo"); rbDLR_MonoLR = Radio(g, "Mono L+R"); rbDLR_MonoL = Radio(g, "Mono L");
            rbDLR_MonoR = Radio(g, "Mono R"); rbDLR_LPR = Radio(g, "L / R");
            tbVolumeMpx = Barra(p, 0x13, -300, 100); tbNivelPiloto = Barra(p, 2, 0, 200);
            tbVolumeTX1 = Barra(p, 8, -300, 100); tbVolumeTX2 = Barra(p, 8, -300, 100);
            tbDLVolume = Barra(p, 7, -300, 300); tbDRVolume = Barra(p, 7, -300, 300);
            tbVolumeFinalTX1 = Barra(p, 6, -30, 30); tbVolumeMPXTrimL = Barra(p, 7, -100, 100);
            tbVolumeMPXTrimR = Barra(p, 7, -100, 100); tbClipperTX1Threshold = Barra(p, 9, -200, 50);
            tbClipperTX1FinalThreshold = Barra(p, 9, -200, 50);
            cbSafetyTX = Caixa(p, "Segurança TX");
            vuMeter21 = Medidor(p); vuMeter51 = Medidor(p); vuMeter17 = Medidor(p); vuMeter30 = Medidor(p);
            vuMeter41 = Medidor(p); vuMeter46 = Medidor(p);
            Botao(p, "button19", "< Clipper", button19_Click);
            Botao(p, "button4", "Enhancer", button4_Click_1);

            p = Pagina(out tabPreset);
            lbDefaultPresets = Rotulo(p);
            listaPresetFabrica = Poe(p, new ListBox(), 200, 200);
            btExportFabrica = Botao(p, "btExportFabrica", "Exportar fábrica", btExportFabrica_Click);
            labelUserPresets = Rotulo(p);
            listaPresetUsuario = Poe(p, new ListBox(), 200, 200);
            btnExport = Botao(p, "btnExport", "", btnExport_Click);
            btnImport = Botao(p, "btnImport", "", null);
            btnSalvarPresetUsuario = Botao(p, "btnSalvarPresetUsuario", "", null);
            labelPresetName = Rotulo(p);
            edtNomePresetFabrica = Texto(p, 160);
            edtNomePresetFabrica.KeyPress += edtNomePresetFabrica_KeyPress;
            labelPresetPos = Rotulo(p);
            cmbPosicaoPreset = Combo(p);
            labelPresetObs = Rotulo(p);
            edtObsFabrica = Texto(p, 240);
            btnSalvarPreset = Botao(p, "btnSalvarPreset", "Salvar fábrica", null);
            btnImportAll = Botao(p, "btnImportAll", "Importar todos", null);
            Botao(p, "button46", "Voltar", button46_Click);

            p = Pagina(out tabSenha);
            labelPasswordCheck = Rotulo(p);
            edtSenha1 = Senha(p, edtSenha1_KeyPress); edtSenha2 = Senha(p, edtSenha2_KeyPress);
            edtSenha3 = Senha(p, edtSenha3_KeyPress); edtSenha4 = Senha(p, edtSenha4_KeyPress);
            btnVerificaSenha = Botao(p, "btnVerificaSenha", "", button45_Click);

            p = Pagina(out tabCarregando);
            Rotulo(p, "Carregando...");
            p = Pagina(out tabAtualizacao);
            edtDataConfig = Texto(p, 100); edtModeloConfig = Texto(p, 100); edtSerialConfig = Texto(p, 100);
            edtObsConfig = Texto(p, 200);
            Botao(p, "btnAtualizacaoAutoSet", "Auto", btnAtualizacaoAutoSet_Click);

            p = Pagina(out tabEscondidos);
            tbAGCxcorrValue = Barra(p, 0x11, -20, 0); tbAGCMBxcorrValue = Barra(p, 0x11, -20, 0);
            ledAGC1xcorr = Led(p); ledAGC2xcorr = Led(p); ledAGC3xcorr = Led(p); ledAGC4xcorr = Led(p);
            ledAGC5xcorr = Led(p); ledAGC6xcorr = Led(p);
            p = Pagina(out tabEscondidos2);
            tbLimiterPE_th = Barra(p, 0, -60, 20); tbLimiterPE_gain = Barra(p, 0, -30, 30);
            tbPreEnfaseLimiterAttack = Barra(p, 5, 0, 1000); tbPreEnfaseLimiterRelease = Barra(p, 5, 0, 1000);
            tbPreEnfaseLimiterRatio = Barra(p, 14, 0, 100);
            cbPreEnfaseLimiterBypass = Caixa(p, "Bypass PE");

            p = Pagina(out tabConfiguracao);
            p.SetFlowBreak(labelNetworkSetup = Rotulo(p), true);
            chkDHCP = Caixa(p, "DHCP");
            chkDHCP.CheckedChanged += chkDHCP_CheckedChanged;
            labelIP = Rotulo(p); ipc1 = Octeto(p); ipc2 = Octeto(p); ipc3 = Octeto(p); ipc4 = Octeto(p);
            labelMask = Rotulo(p); mask1 = Octeto(p); mask2 = Octeto(p); mask3 = Octeto(p); mask4 = Octeto(p);
            labelGW = Rotulo(p); gw1 = Octeto(p); gw2 = Octeto(p); gw3 = Octeto(p); gw4 = Octeto(p);
            labelDNS = Rotulo(p); tbDNS1 = Octeto(p); tbDNS2 = Octeto(p); tbDNS3 = Octeto(p); tbDNS4 = Octeto(p);
            labelPort = Rotulo(p); portac = Texto(p, 50);
            p.SetFlowBreak(btnSendNetwork = Botao(p, "btnSendNetwork", "", null), true);
            labelPassword = Rotulo(p);
            senha1 = Texto(p, 30); senha2 = Texto(p, 30); senha3 = Texto(p, 30); senha4 = Texto(p, 30);
            senha1.KeyPress += senha1_KeyPress; senha2.KeyPress += senha2_KeyPress;
            senha3.KeyPress += senha3_KeyPress; senha4.KeyPress += senha4_KeyPress;
            p.SetFlowBreak(btnSendPassword = Botao(p, "btnSendPassword", "", null), true);
            p.SetFlowBreak(labelOptionsSetup = Rotulo(p), true);
            cbExibirAjuda = Caixa(p, ""); chkBuzzerON = Caixa(p, ""); chkHabilitarDebug = Caixa(p, "");
            labelDisplayContrast = Rotulo(p); tbContrasteDisplay = Barra(p, 13, 0, 100);
            labelLanguage = Rotulo(p); cmbIdioma = Combo(p);
            labelHora = Rotulo(p); txthora = Texto(p, 30); txtminuto = Texto(p, 30);
            labelDia = Rotulo(p); cmbDiaSemana = Combo(p);
            labelDescription = Rotulo(p); edtDescription = Texto(p, 240);
            cbDebugArea = Caixa(p, "Área de depuração");
            cbDebugArea.CheckedChanged += cbDebugArea_CheckedChanged;
            gbDebugArea = Poe(p, new GroupBox { Text = "Depuração", Visible = false }, 300, 60);
            Botao(gbDebugArea, "ToggleLEDs_btn", "LEDs", ToggleLEDs_btn_Click).Location = new Point(10, 20);

            p = Pagina(out tabProgramacao);
            Horario(p, 1, out cmbProgHora1, out cmbProgMinuto1, out cmbProgPreset1);
            Horario(p, 2, out cmbProgHora2, out cmbProgMinuto2, out cmbProgPreset2);
            Horario(p, 3, out cmbProgHora3, out cmbProgMinuto3, out cmbProgPreset3);
            Horario(p, 4, out cmbProgHora4, out cmbProgMinuto4, out cmbProgPreset4);
            Horario(p, 5, out cmbProgHora5, out cmbProgMinuto5, out cmbProgPreset5);
            Horario(p, 6, out cmbProgHora6, out cmbProgMinuto6, out cmbProgPreset6);
            Horario(p, 7, out cmbProgHora7, out cmbProgMinuto7, out cmbProgPreset7);
            Horario(p, 8, out cmbProgHora8, out cmbProgMinuto8, out cmbProgPreset8);
            Horario(p, 9, out cmbProgHora9, out cmbProgMinuto9, out cmbProgPreset9);
            Horario(p, 10, out cmbProgHora10, out cmbProgMinuto10, out cmbProgPreset10);
            Horario(p, 11, out cmbProgHora11, out cmbProgMinuto11, out cmbProgPreset11);
            Horario(p, 12, out cmbProgHora12, out cmbProgMinuto12, out cmbProgPreset12);

            Pagina(out tabConexao);

            // Bloqueado ate a senha (button45_Click libera e mostra)
            foreach (Control c in new Control[] { button14, button38, button22, button16, button47, button42,
                btnMainEntradas, pictureBox12, pictureBox2, pictureBox3, pictureBox4, pictureBox5, pictureBox6,
                pictureBox7, picInput, picAgc, picMult, picLimiter, picDensity, picMpx, picOut })
                c.Enabled = false;
            foreach (Control c in new Control[] { button13, button16, button47, button42, btnSalvarPreset,
                btnImportAll, btExportFabrica })
                c.Visible = false;
        }

        private System.Windows.Forms.Timer Relogio(int intervalo, EventHandler tique)
        {
            System.Windows.Forms.Timer relogio = new System.Windows.Forms.Timer(components);
            relogio.Interval = intervalo;
            relogio.Tick += tique;
            return relogio;
        }

        private FlowLayoutPanel Pagina(out TabPage pagina)
        {
            pagina = new TabPage();
            Menu.TabPages.Add(pagina);
            return Poe(pagina, new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true }, 0, 0);
        }

        private T Poe<T>(Control pai, T controle, int largura, int altura) where T : Control
        {
            controle.Size = new Size(largura, altura);
            pai.Controls.Add(controle);
            return controle;
        }

        private FlowLayoutPanel Grupo(Control pai)
        {
            return Poe(pai, new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, BorderStyle = BorderStyle.FixedSingle }, 0, 0);
        }

        private Label Rotulo(Control pai, string texto = "")
        {
            return Poe(pai, new Label { AutoSize = true, Text = texto, Margin = new Padding(3, 8, 3, 3) }, 0, 0);
        }

        private Label Aviso(Control pai, string texto)
        {
            Label aviso = Rotulo(pai, texto);
            aviso.ForeColor = Color.Red;
            aviso.Visible = false;
            return aviso;
        }

        private TextBox Texto(Control pai, int largura)
        {
            return Poe(pai, new TextBox(), largura, 20);
        }

        private TextBox Octeto(Control pai)
        {
            TextBox octeto = Texto(pai, 36);
            octeto.KeyPress += ipc1_KeyPress;
            return octeto;
        }

        private TextBox Senha(Control pai, KeyPressEventHandler tecla)
        {
            TextBox senha = Texto(pai, 24);
            senha.MaxLength = 1;
            senha.KeyPress += tecla;
            return senha;
        }

        private ComboBox Combo(Control pai, params object[] itens)
        {
            ComboBox combo = Poe(pai, new ComboBox(), 110, 20);
            combo.Items.AddRange(itens);
            return combo;
        }

        // Uma linha da programacao: hora, minuto, preset e o botao que a limpa (Tag = posicao)
        private void Horario(FlowLayoutPanel pai, int posicao, out ComboBox hora, out ComboBox minuto, out ComboBox preset)
        {
            hora = Combo(pai, Numeros(24));
            minuto = Combo(pai, Numeros(60));
            preset = Combo(pai);
            preset.KeyPress += cmbProgPreset1_KeyPress;
            Button limpar = Botao(pai, "button49_" + posicao, "Limpar", button49_Click);
            limpar.Tag = posicao;
            pai.SetFlowBreak(limpar, true);
        }

        private static object[] Numeros(int quantidade)
        {
            object[] numeros = new object[quantidade];
            for (int i = 0; i < quantidade; i++)
                numeros[i] = i.ToString("00");
            return numeros;
        }

        private CheckBox Caixa(Control pai, string texto)
        {
            return Poe(pai, new CheckBox { Text = texto }, 150, 24);
        }

        private RadioButton Radio(Control pai, string texto)
        {
            return Poe(pai, new RadioButton { Text = texto }, 110, 22);
        }

        private Button Botao(Control pai, string nome, string texto, EventHandler clique)
        {
            Button botao = Poe(pai, new Button { Name = nome, Text = texto }, 110, 26);
            if (clique != null)
                botao.Click += clique;
            return botao;
        }

        private MACTrackBar Barra(Control pai, int tag, int minimo, int maximo)
        {
            MACTrackBar barra = Poe(pai, new MACTrackBar { Maximum = maximo, Minimum = minimo, Tag = tag }, 140, 24);
            barra.MouseMove += Information_MouseMove;
            barra.MouseLeave += Information_MouseLeave;
            return barra;
        }

        private VuMeter Medidor(Control pai)
        {
            return Poe(pai, new VuMeter(), 14, 90);
        }

        private VuMeter Led(Control pai)
        {
            return Poe(pai, new VuMeter(), 14, 14);
        }

        private PictureBox Bloco(Control pai)
        {
            return Poe(pai, new PictureBox { SizeMode = PictureBoxSizeMode.StretchImage }, 60, 30);
        }

        private PictureBox Etapa(Control pai, int tag)
        {
            PictureBox etapa = Poe(pai, new PictureBox { SizeMode = PictureBoxSizeMode.StretchImage, Tag = tag }, 80, 34);
            etapa.MouseEnter += picInput_MouseEnter;
            etapa.MouseLeave += picInput_MouseLeave;
            etapa.MouseClick += picInput_MouseClick;
            return etapa;
        }

        private PictureBox Principal(Control pai, int tag)
        {
            PictureBox principal = Poe(pai, new PictureBox { SizeMode = PictureBoxSizeMode.StretchImage, Tag = tag }, 110, 50);
            principal.MouseDown += btnMainEntradas_MouseDown;
            principal.MouseEnter += btnMainEntradas_MouseEnter;
            principal.MouseLeave += btnMainEntradas_MouseLeave;
            principal.Click += btnMainEntradas_Click;
            return principal;
        }
    }
}
