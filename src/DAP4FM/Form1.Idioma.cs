/*
 * Loads the form's visible wording from localized strings. UpdateVisualLanguage looks up each
 * string by key with rm.GetString, passing Gci, and assigns it either as a hover tip through
 * toolTipGlobal.SetToolTip or to a Text or HeaderText property. It is reached from
 * CustomIniComponents, so every control and column it touches must already exist by then. The
 * method only overwrites values, so calling it again after Gci changes replaces each string it
 * set. The one piece of state it keeps is the weekday list selection, which it saves before
 * rebuilding that list and restores afterwards.
 */
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Media;
using VU_MeterLibrary;
using System.Drawing.Drawing2D;

//custom
using System.Security.Cryptography;
using DAP4FM;
using EConTech.Windows.MACUI;
using System.Resources;

namespace DAP4FM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Componentes

        /// <summary>
        /// Keys follow a fixed scheme. A tooltip key is the control's field name, so tbLTrim uses
        /// "tbLTrim". A caption for the same control gets a prefix such as "btn_", "cmd_" or
        /// "label", so tooltip and caption can sit in one resource set without clashing. Renaming a
        /// control field does not rename its key, so the string literal and the resource entry have
        /// to change together with the field.
        /// </summary>
        private void UpdateVisualLanguage()
        {
            // These are the input-stage controls: filter checkboxes, the gate radio, the two
            // source radios, and four channel-mode radios for each source. Every analog mode key
            // has a digital twin with the same suffix, so a new mode needs two lines here.
            toolTipGlobal.SetToolTip(this.cbInputLowPassFilter, rm.GetString("cbInputLowPassFilter", Gci));
            toolTipGlobal.SetToolTip(this.cbInputFilters, rm.GetString("cbInputFilters", Gci));
            toolTipGlobal.SetToolTip(this.cbFiltrosPR, rm.GetString("cbFiltrosPR", Gci));
            toolTipGlobal.SetToolTip(this.radioGateEnabled, rm.GetString("radioGateEnabled", Gci));
            toolTipGlobal.SetToolTip(this.rbEntradaAesEbu, rm.GetString("rbEntradaAesEbu", Gci));
            toolTipGlobal.SetToolTip(this.rbEntradaAnalogica, rm.GetString("rbEntradaAnalogica", Gci));
            toolTipGlobal.SetToolTip(this.rbInputAnalogMonoL, rm.GetString("rbInputAnalogMonoL", Gci));
            toolTipGlobal.SetToolTip(this.rbInputAnalogMonoLR, rm.GetString("rbInputAnalogMonoLR", Gci));
            toolTipGlobal.SetToolTip(this.rbInputAnalogMonoR, rm.GetString("rbInputAnalogMonoR", Gci));
            toolTipGlobal.SetToolTip(this.rbInputAnalogStereo, rm.GetString("rbInputAnalogStereo", Gci));
            toolTipGlobal.SetToolTip(this.rbInputDigitalMonoL, rm.GetString("rbInputDigitalMonoL", Gci));
            toolTipGlobal.SetToolTip(this.rbInputDigitalMonoLR, rm.GetString("rbInputDigitalMonoLR", Gci));
            toolTipGlobal.SetToolTip(this.rbInputDigitalMonoR, rm.GetString("rbInputDigitalMonoR", Gci));
            toolTipGlobal.SetToolTip(this.rbInputDigitalStereo, rm.GetString("rbInputDigitalStereo", Gci));
            // The trim and the two input volume sliders come first, then the AGC idle sliders.
            // Each slider has its own key, so translators can word controls that look alike in
            // different ways.
            toolTipGlobal.SetToolTip(this.tbLTrim, rm.GetString("tbLTrim", Gci));
            toolTipGlobal.SetToolTip(this.tbVolumeInputAnalog, rm.GetString("tbVolumeInputAnalog", Gci));
            toolTipGlobal.SetToolTip(this.tbVolumeInputDigital, rm.GetString("tbVolumeInputDigital", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcIdleAttack, rm.GetString("tbAgcIdleAttack", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcLowIdleLevel, rm.GetString("tbAgcLowIdleLevel", Gci));
            // rbFilter80 through rbFilter250 are five radios with one key each. If another option
            // is added, it gets no tooltip from this method until a line and a matching resource
            // entry are added here.
            toolTipGlobal.SetToolTip(this.rbFilter80, rm.GetString("rbFilter80", Gci));
            toolTipGlobal.SetToolTip(this.rbFilter100, rm.GetString("rbFilter100", Gci));
            toolTipGlobal.SetToolTip(this.rbFilter150, rm.GetString("rbFilter150", Gci));
            toolTipGlobal.SetToolTip(this.rbFilter200, rm.GetString("rbFilter200", Gci));
            toolTipGlobal.SetToolTip(this.rbFilter250, rm.GetString("rbFilter250", Gci));
            // This is the AGC hold, high and low band, gain and bypass group. The two GH hold
            // radios use keys ending in 1 and R, while the multiband copy further down uses 2 and
            // R2, so the two groups are not interchangeable when lines are copied between them.
            toolTipGlobal.SetToolTip(this.radioGHhold1, rm.GetString("radioGHhold1", Gci));
            toolTipGlobal.SetToolTip(this.radioGHholdR, rm.GetString("radioGHholdR", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcHoldThreshold, rm.GetString("tbAgcHoldThreshold", Gci));
            toolTipGlobal.SetToolTip(this.tbReleaseHoldAgc, rm.GetString("tbReleaseHoldAgc", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcSlowPeakAtackHI, rm.GetString("tbAgcSlowPeakAtackHI", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcSlowPeakReleaseHI, rm.GetString("tbAgcSlowPeakReleaseHI", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcThresholdHI, rm.GetString("tbAgcThresholdHI", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcSlowPeakAtackLow, rm.GetString("tbAgcSlowPeakAtackLow", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcSlowPeakReleaseLow, rm.GetString("tbAgcSlowPeakReleaseLow", Gci));
            toolTipGlobal.SetToolTip(this.tbAgcThresholdLow, rm.GetString("tbAgcThresholdLow", Gci));
            toolTipGlobal.SetToolTip(this.tbInputGainHI, rm.GetString("tbInputGainHI", Gci));
            toolTipGlobal.SetToolTip(this.tbInputGainLow, rm.GetString("tbInputGainLow", Gci));
            toolTipGlobal.SetToolTip(this.rbAgcBPON, rm.GetString("rbAgcBPON", Gci));
            toolTipGlobal.SetToolTip(this.rbAgcBPOFF, rm.GetString("rbAgcBPOFF", Gci));
            toolTipGlobal.SetToolTip(this.tbAGCxcorrValue, rm.GetString("tbAGCxcorrValue", Gci));
            // The enhancer controls appear in band order. tb62 and tb250 go with four low Fc
            // radios, tb2000 and tb8000 with three mid Fc radios, and the high gain and release
            // sliders with three high Fc radios. The stereo effect slider, the bypass pair and the
            // output gain slider follow.
            toolTipGlobal.SetToolTip(this.tb62, rm.GetString("tb62", Gci));
            toolTipGlobal.SetToolTip(this.tb250, rm.GetString("tb250", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerLowFc1, rm.GetString("rbEnhancerLowFc1", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerLowFc2, rm.GetString("rbEnhancerLowFc2", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerLowFc3, rm.GetString("rbEnhancerLowFc3", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerLowFc4, rm.GetString("rbEnhancerLowFc4", Gci));
            toolTipGlobal.SetToolTip(this.tb2000, rm.GetString("tb2000", Gci));
            toolTipGlobal.SetToolTip(this.tb8000, rm.GetString("tb8000", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerMidFc1, rm.GetString("rbEnhancerMidFc1", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerMidFc2, rm.GetString("rbEnhancerMidFc2", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerMidFc3, rm.GetString("rbEnhancerMidFc3", Gci));
            toolTipGlobal.SetToolTip(this.tbEnhancerHighGain, rm.GetString("tbEnhancerHighGain", Gci));
            toolTipGlobal.SetToolTip(this.tbEnhancerHighRelease, rm.GetString("tbEnhancerHighRelease", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerHighFc1, rm.GetString("rbEnhancerHighFc1", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerHighFc2, rm.GetString("rbEnhancerHighFc2", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerHighFc3, rm.GetString("rbEnhancerHighFc3", Gci));
            toolTipGlobal.SetToolTip(this.tbStereoEfx, rm.GetString("tbStereoEfx", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerBypassON, rm.GetString("rbEnhancerBypassON", Gci));
            toolTipGlobal.SetToolTip(this.rbEnhancerBypassOFF, rm.GetString("rbEnhancerBypassOFF", Gci));
            toolTipGlobal.SetToolTip(this.tbVolumeGanho, rm.GetString("tbVolumeGanho", Gci));

            // The multiband block repeats the AGC layout across four bands, suffixed HI, MH, ML
            // and Low. Each band has attack, release, threshold and input gain. Keys copy the
            // field spelling exactly, including the tbMul/tbMult mix, so changing only one side
            // breaks the lookup.
            toolTipGlobal.SetToolTip(this.radioGHhold2, rm.GetString("radioGHhold2", Gci));
            toolTipGlobal.SetToolTip(this.radioGHholdR2, rm.GetString("radioGHholdR2", Gci));
            toolTipGlobal.SetToolTip(this.tbMulHoldThreshold, rm.GetString("tbMulHoldThreshold", Gci));
            toolTipGlobal.SetToolTip(this.tbMulHoldTime, rm.GetString("tbMulHoldTime", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakAtackHI, rm.GetString("tbMulSlowPeakAtackHI", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakReleaseHI, rm.GetString("tbMulSlowPeakReleaseHI", Gci));
            toolTipGlobal.SetToolTip(this.tbMultThresholdHI, rm.GetString("tbMultThresholdHI", Gci));
            toolTipGlobal.SetToolTip(this.tbMulInputGainHI, rm.GetString("tbMulInputGainHI", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakAtackMH, rm.GetString("tbMulSlowPeakAtackMH", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakReleaseMH, rm.GetString("tbMulSlowPeakReleaseMH", Gci));
            toolTipGlobal.SetToolTip(this.tbMultThresholdMH, rm.GetString("tbMultThresholdMH", Gci));
            toolTipGlobal.SetToolTip(this.tbMulInputGainMH, rm.GetString("tbMulInputGainMH", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakAtackML, rm.GetString("tbMulSlowPeakAtackML", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakReleaseML, rm.GetString("tbMulSlowPeakReleaseML", Gci));
            toolTipGlobal.SetToolTip(this.tbMultThresholdML, rm.GetString("tbMultThresholdML", Gci));
            toolTipGlobal.SetToolTip(this.tbMulInputGainML, rm.GetString("tbMulInputGainML", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakAtackLow, rm.GetString("tbMulSlowPeakAtackLow", Gci));
            toolTipGlobal.SetToolTip(this.tbMulSlowPeakReleaseLow, rm.GetString("tbMulSlowPeakReleaseLow", Gci));
            toolTipGlobal.SetToolTip(this.tbMultThresholdLow, rm.GetString("tbMultThresholdLow", Gci));
            toolTipGlobal.SetToolTip(this.tbMulInputGainLow, rm.GetString("tbMulInputGainLow", Gci));
            toolTipGlobal.SetToolTip(this.rbMultBPON, rm.GetString("rbMultBPON", Gci));
            toolTipGlobal.SetToolTip(this.rbMultBPOFF, rm.GetString("rbMultBPOFF", Gci));
            toolTipGlobal.SetToolTip(this.tbAGCMBxcorrValue, rm.GetString("tbAGCMBxcorrValue", Gci));
            toolTipGlobal.SetToolTip(this.tbVolumeGanhoMult, rm.GetString("tbVolumeGanhoMult", Gci));

            // Each limiter band gets a group of five tooltips. HI and Low put a clipper slider in
            // the fourth slot, while MH and ML put tbKneeThreshold2 and tbKneeThreshold1 there, so
            // the four groups are not uniform.
            toolTipGlobal.SetToolTip(this.tbLimiterAttackHI, rm.GetString("tbLimiterAttackHI", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterDecayHI, rm.GetString("tbLimiterDecayHI", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterThresholdHI, rm.GetString("tbLimiterThresholdHI", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterClipperHI, rm.GetString("tbLimiterClipperHI", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterGanhoHI, rm.GetString("tbLimiterGanhoHI", Gci));

            toolTipGlobal.SetToolTip(this.tbLimiterAttackMH, rm.GetString("tbLimiterAttackMH", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterDecayMH, rm.GetString("tbLimiterDecayMH", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterThresholdMH, rm.GetString("tbLimiterThresholdMH", Gci));
            toolTipGlobal.SetToolTip(this.tbKneeThreshold2, rm.GetString("tbKneeThreshold2", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterGanhoMH, rm.GetString("tbLimiterGanhoMH", Gci));

            toolTipGlobal.SetToolTip(this.tbLimiterAttackML, rm.GetString("tbLimiterAttackML", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterDecayML, rm.GetString("tbLimiterDecayML", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterThresholdML, rm.GetString("tbLimiterThresholdML", Gci));
            toolTipGlobal.SetToolTip(this.tbKneeThreshold1, rm.GetString("tbKneeThreshold1", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterGanhoML, rm.GetString("tbLimiterGanhoML", Gci));

            toolTipGlobal.SetToolTip(this.tbLimiterAttackLow, rm.GetString("tbLimiterAttackLow", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterDecayLow, rm.GetString("tbLimiterDecayLow", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterThresholdLow, rm.GetString("tbLimiterThresholdLow", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterClipperLow, rm.GetString("tbLimiterClipperLow", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterGanhoLow, rm.GetString("tbLimiterGanhoLow", Gci));


            toolTipGlobal.SetToolTip(this.rbLimBPON, rm.GetString("rbLimBPON", Gci));
            toolTipGlobal.SetToolTip(this.rbLimBPOFF, rm.GetString("rbLimBPOFF", Gci));
            // The four mute checkboxes share the single key "cbLimiterXMute". They always show the
            // same tip, and one resource entry serves all four; this key does not follow the
            // field-name rule.
            toolTipGlobal.SetToolTip(this.cbLimiter1Mute, rm.GetString("cbLimiterXMute", Gci));
            toolTipGlobal.SetToolTip(this.cbLimiter2Mute, rm.GetString("cbLimiterXMute", Gci));
            toolTipGlobal.SetToolTip(this.cbLimiter3Mute, rm.GetString("cbLimiterXMute", Gci));
            toolTipGlobal.SetToolTip(this.cbLimiter4Mute, rm.GetString("cbLimiterXMute", Gci));
            // This covers the fixed pre-emphasis selection, its threshold and gain, the final and
            // bypass volumes, the processor bypass pair, and the monitor, de-emphasis and safety
            // checkboxes.
            toolTipGlobal.SetToolTip(this.tbPreEnfaseFixaSelect, rm.GetString("tbPreEnfaseFixaSelect", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterPE_th, rm.GetString("tbLimiterPE_th", Gci));
            toolTipGlobal.SetToolTip(this.tbLimiterPE_gain, rm.GetString("tbLimiterPE_gain", Gci));
            toolTipGlobal.SetToolTip(this.tbVolFinalLR, rm.GetString("tbVolFinalLR", Gci));
            toolTipGlobal.SetToolTip(this.tbVolumeByPass, rm.GetString("tbVolumeByPass", Gci));
            toolTipGlobal.SetToolTip(this.rbBPProcessadorON, rm.GetString("rbBPProcessadorON", Gci));
            toolTipGlobal.SetToolTip(this.rbBPProcessadorOFF, rm.GetString("rbBPProcessadorOFF", Gci));
            toolTipGlobal.SetToolTip(this.cbOutputFilterMonitor, rm.GetString("cbOutputFilterMonitor", Gci));
            toolTipGlobal.SetToolTip(this.cbDeEnfaseON, rm.GetString("cbDeEnfaseON", Gci));
            toolTipGlobal.SetToolTip(this.cbSafety, rm.GetString("cbSafety", Gci));
            // There are two output sets with matching suffixes: tbLVolume and tbRVolume go with
            // the rbLR_ radios, and tbDLVolume and tbDRVolume go with the rbDLR_ radios. Each set
            // offers the same five modes, so keys stay parallel between them.
            toolTipGlobal.SetToolTip(this.tbLVolume, rm.GetString("tbLVolume", Gci));
            toolTipGlobal.SetToolTip(this.tbRVolume, rm.GetString("tbRVolume", Gci));
            toolTipGlobal.SetToolTip(this.rbLR_Stereo, rm.GetString("rbLR_Stereo", Gci));
            toolTipGlobal.SetToolTip(this.rbLR_LPR, rm.GetString("rbLR_LPR", Gci));
            toolTipGlobal.SetToolTip(this.rbLR_MonoL, rm.GetString("rbLR_MonoL", Gci));
            toolTipGlobal.SetToolTip(this.rbLR_MonoR, rm.GetString("rbLR_MonoR", Gci));
            toolTipGlobal.SetToolTip(this.rbLR_MonoLR, rm.GetString("rbLR_MonoLR", Gci));
            toolTipGlobal.SetToolTip(this.tbDLVolume, rm.GetString("tbDLVolume", Gci));
            toolTipGlobal.SetToolTip(this.tbDRVolume, rm.GetString("tbDRVolume", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_Stereo, rm.GetString("rbDLR_Stereo", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_LPR, rm.GetString("rbDLR_LPR", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_MonoL, rm.GetString("rbDLR_MonoL", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_MonoR, rm.GetString("rbDLR_MonoR", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_MonoLR, rm.GetString("rbDLR_MonoLR", Gci));

            // rbPreEnfase75 and rbPreEnfase50 both read the shared key "rbPreEnfase", so the two
            // radios show one text.
            toolTipGlobal.SetToolTip(this.rbPreEnfase75, rm.GetString("rbPreEnfase", Gci));
            toolTipGlobal.SetToolTip(this.rbPreEnfase50, rm.GetString("rbPreEnfase", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_Stereo, rm.GetString("rbDLR_Stereo", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_LPR, rm.GetString("rbDLR_LPR", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_MonoL, rm.GetString("rbDLR_MonoL", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_MonoR, rm.GetString("rbDLR_MonoR", Gci));
            toolTipGlobal.SetToolTip(this.rbDLR_MonoLR, rm.GetString("rbDLR_MonoLR", Gci));
            toolTipGlobal.SetToolTip(this.tbDLVolume, rm.GetString("tbDLVolume", Gci));
            toolTipGlobal.SetToolTip(this.tbDRVolume, rm.GetString("tbDRVolume", Gci));
            toolTipGlobal.SetToolTip(this.cbSafetyTX, rm.GetString("cbSafetyTX", Gci));

            // These are the connection panel tooltips. btnFinder and btnEthernetConnect also get
            // captions a few lines below, from the separate "btn_" keys.
            toolTipGlobal.SetToolTip(this.btnFinder, rm.GetString("btnFinder", Gci));
            toolTipGlobal.SetToolTip(this.txtIPConnection, rm.GetString("txtIPConnection", Gci));
            toolTipGlobal.SetToolTip(this.porta, rm.GetString("porta", Gci));
            toolTipGlobal.SetToolTip(this.btnEthernetConnect, rm.GetString("btnEthernetConnect", Gci));

            // From here on, values go straight into Text instead of a tooltip. Only the control's
            // own caption changes; toolTipGlobal is not involved.
            this.labelEthernetConnect.Text = rm.GetString("labelEthernetConnect", Gci);
            this.labelConexaoIP.Text = rm.GetString("labelConexaoIP", Gci);
            this.labelConexaoPort.Text = rm.GetString("labelConexaoPort", Gci);
            this.btnEthernetConnect.Text = rm.GetString("btn_btnEthernetConnect", Gci);
            this.btnFinder.Text = rm.GetString("btn_btnFinder", Gci);
            //finders
            finderIP.HeaderText = rm.GetString("finderIP", Gci);
            // Only column header captions change here. This method does not touch any rows the
            // finder grid already holds, so their values stay as they were.
            finderPorta.HeaderText = rm.GetString("finderPorta", Gci);
            finderSerial.HeaderText = rm.GetString("finderSerial", Gci);
            finderVersao.HeaderText = rm.GetString("finderVersao", Gci);
            finderDescricao.HeaderText = rm.GetString("finderDescricao", Gci);



            // These are the four password boxes and the verify button used in the password check
            // area, one key per box.
            toolTipGlobal.SetToolTip(this.edtSenha1, rm.GetString("edtSenha1", Gci));
            toolTipGlobal.SetToolTip(this.edtSenha2, rm.GetString("edtSenha2", Gci));
            toolTipGlobal.SetToolTip(this.edtSenha3, rm.GetString("edtSenha3", Gci));
            toolTipGlobal.SetToolTip(this.edtSenha4, rm.GetString("edtSenha4", Gci));
            toolTipGlobal.SetToolTip(this.btnVerificaSenha, rm.GetString("btnVerificaSenha", Gci));

            // This sets the caption of the password check label and the verify button, using the
            // prefixed "btn_" key for the button.
            this.labelPasswordCheck.Text = rm.GetString("labelPasswordCheck", Gci);
            this.btnVerificaSenha.Text = rm.GetString("btn_btnVerificaSenha", Gci);

            // The network setup fields come next: the port, the DHCP checkbox, and IP, mask,
            // gateway and DNS entries. Each of the last four is split over four boxes numbered 1
            // to 4, and each box has its own key.
            toolTipGlobal.SetToolTip(this.portac, rm.GetString("portac", Gci));
            toolTipGlobal.SetToolTip(this.chkDHCP, rm.GetString("chkDHCP", Gci));
            toolTipGlobal.SetToolTip(this.ipc1, rm.GetString("ipc1", Gci));
            toolTipGlobal.SetToolTip(this.ipc2, rm.GetString("ipc2", Gci));
            toolTipGlobal.SetToolTip(this.ipc3, rm.GetString("ipc3", Gci));
            toolTipGlobal.SetToolTip(this.ipc4, rm.GetString("ipc4", Gci));
            toolTipGlobal.SetToolTip(this.mask1, rm.GetString("mask1", Gci));
            toolTipGlobal.SetToolTip(this.mask2, rm.GetString("mask2", Gci));
            toolTipGlobal.SetToolTip(this.mask3, rm.GetString("mask3", Gci));
            toolTipGlobal.SetToolTip(this.mask4, rm.GetString("mask4", Gci));
            toolTipGlobal.SetToolTip(this.gw1, rm.GetString("gw1", Gci));
            toolTipGlobal.SetToolTip(this.gw2, rm.GetString("gw2", Gci));
            toolTipGlobal.SetToolTip(this.gw3, rm.GetString("gw3", Gci));
            toolTipGlobal.SetToolTip(this.gw4, rm.GetString("gw4", Gci));
            toolTipGlobal.SetToolTip(this.tbDNS1, rm.GetString("tbDNS1", Gci));
            toolTipGlobal.SetToolTip(this.tbDNS2, rm.GetString("tbDNS2", Gci));
            toolTipGlobal.SetToolTip(this.tbDNS3, rm.GetString("tbDNS3", Gci));
            toolTipGlobal.SetToolTip(this.tbDNS4, rm.GetString("tbDNS4", Gci));

            // The send buttons and a second set of four password boxes, senha1 to senha4, are
            // separate from edtSenha1 to edtSenha4 above and use their own keys.
            toolTipGlobal.SetToolTip(this.btnSendNetwork, rm.GetString("btnSendNetwork", Gci));
            toolTipGlobal.SetToolTip(this.btnSendPassword, rm.GetString("btnSendPassword", Gci));
            toolTipGlobal.SetToolTip(this.senha1, rm.GetString("senha1", Gci));
            toolTipGlobal.SetToolTip(this.senha2, rm.GetString("senha2", Gci));
            toolTipGlobal.SetToolTip(this.senha3, rm.GetString("senha3", Gci));
            toolTipGlobal.SetToolTip(this.senha4, rm.GetString("senha4", Gci));

            // These are the options-area tooltips: help display, buzzer, display contrast,
            // language choice, time fields, weekday, description and debug.
            toolTipGlobal.SetToolTip(this.cbExibirAjuda, rm.GetString("cbExibirAjuda", Gci));
            toolTipGlobal.SetToolTip(this.chkBuzzerON, rm.GetString("chkBuzzerON", Gci));

            toolTipGlobal.SetToolTip(this.tbContrasteDisplay, rm.GetString("tbContrasteDisplay", Gci));
            toolTipGlobal.SetToolTip(this.cmbIdioma, rm.GetString("cmbIdioma", Gci));
            toolTipGlobal.SetToolTip(this.txthora, rm.GetString("txthora", Gci));
            toolTipGlobal.SetToolTip(this.txtminuto, rm.GetString("txtminuto", Gci));
            toolTipGlobal.SetToolTip(this.cmbDiaSemana, rm.GetString("cmbDiaSemana", Gci));
            toolTipGlobal.SetToolTip(this.edtDescription, rm.GetString("edtDescription", Gci));
            toolTipGlobal.SetToolTip(this.chkHabilitarDebug, rm.GetString("chkHabilitarDebug", Gci));

            // These are the setup panel captions; each label's key is its field name, because
            // labels get no tooltip here.
            this.labelNetworkSetup.Text = rm.GetString("labelNetworkSetup", Gci);
            this.labelDisplayContrast.Text = rm.GetString("labelDisplayContrast", Gci);
            this.labelLanguage.Text = rm.GetString("labelLanguage", Gci);
            this.labelOptionsSetup.Text = rm.GetString("labelOptionsSetup", Gci);
            this.labelPort.Text = rm.GetString("labelPort", Gci);
            this.labelIP.Text = rm.GetString("labelIP", Gci);
            this.labelMask.Text = rm.GetString("labelMask", Gci);
            this.labelGW.Text = rm.GetString("labelGW", Gci);
            this.labelDNS.Text = rm.GetString("labelDNS", Gci);
            this.labelPassword.Text = rm.GetString("labelPassword", Gci);
            this.labelHora.Text = rm.GetString("labelHora", Gci);
            this.labelDia.Text = rm.GetString("labelDia", Gci);
            // Clearing the list drops the current selection, so the position is saved first and
            // put back once the translated entries are in.
            int ind = cmbDiaSemana.SelectedIndex;
            cmbDiaSemana.Items.Clear();
            // Entries go in a fixed order, from key "domingo" to key "sabado". The saved value is
            // a position, so this order has to stay the same in every language. For example, if
            // the fourth entry was selected, ind is 3, and after the rebuild index 3 is again the
            // entry for key "quarta".
            cmbDiaSemana.Items.Add(rm.GetString("domingo", Gci));
            cmbDiaSemana.Items.Add(rm.GetString("segunda", Gci));
            cmbDiaSemana.Items.Add(rm.GetString("terca", Gci));
            cmbDiaSemana.Items.Add(rm.GetString("quarta", Gci));
            cmbDiaSemana.Items.Add(rm.GetString("quinta", Gci));
            cmbDiaSemana.Items.Add(rm.GetString("sexta", Gci));
            cmbDiaSemana.Items.Add(rm.GetString("sabado", Gci));

            // If nothing was selected, ind is -1 and the box is left with no selection. Any value
            // from 0 to 6 points at one of the seven entries just added.
            cmbDiaSemana.SelectedIndex = ind;
            this.labelDescription.Text = rm.GetString("labelDescription", Gci);

            // The button and checkbox captions use prefixed keys. cbExibirAjuda reads
            // "labelcbExibirAjuda", while chkBuzzerON and chkHabilitarDebug read "cmd_" keys,
            // which keeps them apart from their tooltip keys set above.
            this.btnSendNetwork.Text = rm.GetString("btn_btnSendNetwork", Gci);
            this.btnSendPassword.Text = rm.GetString("btn_btnSendPassword", Gci);
            this.cbExibirAjuda.Text = rm.GetString("labelcbExibirAjuda", Gci);
            this.chkBuzzerON.Text = rm.GetString("cmd_chkBuzzerON", Gci);
            this.chkHabilitarDebug.Text = rm.GetString("cmd_chkHabilitarDebug", Gci);

            // These are the preset area tooltips: the factory and user lists, the name, position
            // and notes fields, and the export, import and save buttons.
            toolTipGlobal.SetToolTip(this.listaPresetFabrica, rm.GetString("listaPresetFabrica", Gci));
            toolTipGlobal.SetToolTip(this.listaPresetUsuario, rm.GetString("listaPresetUsuario", Gci));
            toolTipGlobal.SetToolTip(this.edtNomePresetFabrica, rm.GetString("edtNomePresetFabrica", Gci));
            toolTipGlobal.SetToolTip(this.cmbPosicaoPreset, rm.GetString("cmbPosicaoPreset", Gci));
            toolTipGlobal.SetToolTip(this.edtObsFabrica, rm.GetString("edtObsFabrica", Gci));
            toolTipGlobal.SetToolTip(this.btnExport, rm.GetString("btnExport", Gci));
            toolTipGlobal.SetToolTip(this.btnImport, rm.GetString("btnImport", Gci));
            toolTipGlobal.SetToolTip(this.btnSalvarPresetUsuario, rm.GetString("btnSalvarPresetUsuario", Gci));

            // These are the preset area captions. The three buttons take "btn_" keys, so their
            // captions and tooltips can differ.
            this.lbDefaultPresets.Text = rm.GetString("lbDefaultPresets", Gci);
            this.labelUserPresets.Text = rm.GetString("labelUserPresets", Gci);
            this.labelPresetName.Text = rm.GetString("labelPresetName", Gci);
            this.labelPresetPos.Text = rm.GetString("labelPresetPos", Gci);
            this.labelPresetObs.Text = rm.GetString("labelPresetObs", Gci);
            this.btnExport.Text = rm.GetString("btn_btnExport", Gci);
            this.btnImport.Text = rm.GetString("btn_btnImport", Gci);
            this.btnSalvarPresetUsuario.Text = rm.GetString("btn_btnSalvarPresetUsuario", Gci);


        }
        #endregion
    }
}
