/*
 * Applies device parameter values to the form's controls and sends raw packets to the hardware.
 * atualizaComponenteVisual takes a register address and its integer value and, through one switch,
 * sets the matching trackbar, radio button, checkbox, combo box or block image. Where one value
 * carries several settings, it unpacks the bit flags and byte fields. processoAtualizacaoPreset
 * resets the Module1 preset send counters and starts timerEnvioPreset. SendPacketFast sends a
 * packet either through envio.EscreveHardware or, in ETH mode with no timeout, directly through
 * envio.udpClient.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DAP4FM
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// An address with no matching case falls through the switch with no effect. Most cases
		/// copy valor straight into a TrackBar, whose Value setter throws
		/// ArgumentOutOfRangeException when the number lies outside Minimum..Maximum, so callers
		/// must pass values already in each control's range. Setting Value or Checked here also
		/// raises the controls' change events whenever the state actually changes.
		/// </summary>
		public void atualizaComponenteVisual(int endereco, int valor)
		{
			
// Cases are keyed by register address. Some pairs of addresses share one case, and a few controls
// are written by two separate cases.
switch (endereco)
		{
		case 53768:
			// The stored value is offset by 27 from the trackbar position: valor 27 gives position
			// 0 and valor 40 gives 13.
			tbVolumeInputAnalog.Value = valor - 27;
			break;
		case 37428:
			tbVolumeInputDigital.Value = valor;
			break;
		case 37414:
			// All five filter buttons are cleared first, so any valor outside 1..5 leaves none of
			// them selected.
			rbFilter80.Checked = false;
			rbFilter100.Checked = false;
			rbFilter150.Checked = false;
			rbFilter200.Checked = false;
			rbFilter250.Checked = false;
			if (valor == 1)
			{
				rbFilter80.Checked = true;
			}
			else
			{
				if (valor == 2)
				{
					rbFilter100.Checked = true;
				}
				else
				{
					if (valor == 3)
					{
						rbFilter150.Checked = true;
					}
					else
					{
						if (valor == 4)
						{
							rbFilter200.Checked = true;
						}
						else
						{
							if (valor == 5)
							{
								rbFilter250.Checked = true;
							}
						}
					}
				}
			}
			break;
		case 37424:
			// bFilterSetup stays true only while this case changes cbFiltrosPR and cbInputFilters,
			// and it is cleared again before the break.
			Module1.bFilterSetup = true;
			cbFiltrosPR.Checked = false;
			// The mask keeps bits 8 to 15. For example, valor 516 (0x0204) gives filtro 512, so
			// index 3 is chosen, and bit 2 is set, so cbFiltrosPR is checked below. A filtro not
			// listed leaves the selected index unchanged.
			int filtro = (valor & 65280);
			if (filtro == 0)
			{
				cbInputFilters.SelectedIndex = 1;
			}
			else
			{
				if (filtro == 256)
				{
					cbInputFilters.SelectedIndex = 2;
				}
				else
				{
					if (filtro == 512)
					{
						cbInputFilters.SelectedIndex = 3;
					}
					else
					{
						if (filtro == 768)
						{
							cbInputFilters.SelectedIndex = 4;
						}
						else
						{
							if (filtro == 1024)
							{
								cbInputFilters.SelectedIndex = 0;
							}
						}
					}
				}
			}
			if ((valor & 4) != 0)
			{
				cbFiltrosPR.Checked = true;
			}
			Module1.bFilterSetup = false;
			break;
		case 37420:
			// Only 0 and 1 pass through as indexes; any other value, negative ones included,
			// selects index 0.
			if (valor >= 0 && valor < 2)
			{
				cbInputLowPassFilter.SelectedIndex = valor;
			}
			else
			{
				cbInputLowPassFilter.SelectedIndex = 0;
			}
			break;
		case 37425:
			// valor packs three fields: the low byte picks the input source, byte 1 the analog
			// mode and byte 2 the digital mode. For example, 131329 (0x020101) selects AES/EBU,
			// analog MonoLR and digital MonoL.
			if ((valor & 255) == 1)
			{
				rbEntradaAesEbu.Checked = true;
				vuAnalogico.Level = 0;
				vuDigital.Level = 1;
				picBlocoEntrada.Image = bitBlocoEntrada2;
			}
			else
			{
				rbEntradaAnalogica.Checked = true;
				vuAnalogico.Level = 1;
				vuDigital.Level = 0;
				picBlocoEntrada.Image = bitBlocoEntrada1;
			}
			// The sbyte cast keeps only that byte, read as signed, so a byte of 0xFF reads as -1,
			// matches none of the four modes and leaves the current button as it is.
			if ((sbyte) (valor >> 8) == 0)
			{
				rbInputAnalogStereo.Checked = true;
			}
			if ((sbyte) (valor >> 8) == 1)
			{
				rbInputAnalogMonoLR.Checked = true;
			}
			if ((sbyte) (valor >> 8) == 2)
			{
				rbInputAnalogMonoL.Checked = true;
			}
			if ((sbyte) (valor >> 8) == 3)
			{
				rbInputAnalogMonoR.Checked = true;
			}
			if ((sbyte) (valor >> 16) == 0)
			{
				rbInputDigitalStereo.Checked = true;
			}
			if ((sbyte) (valor >> 16) == 1)
			{
				rbInputDigitalMonoLR.Checked = true;
			}
			if ((sbyte) (valor >> 16) == 2)
			{
				rbInputDigitalMonoL.Checked = true;
			}
			if ((sbyte) (valor >> 16) == 3)
			{
				rbInputDigitalMonoR.Checked = true;
			}
			break;
		case 37423:
			// The stored trim is the negated trackbar position: valor 5 sets position -5.
			tbLTrim.Value = valor * -1;
			break;
		case 37427:
			// Zero is ignored here, so only a nonzero value moves tbLTrim.
			if (valor != 0)
			{
				tbLTrim.Value = valor;
			}
			break;
		case 37376:
			tbAgcThresholdLow.Value = valor;
			break;
		case 37378:
			tbAgcSlowPeakAtackLow.Value = valor;
			break;
		case 37379:
			tbAgcSlowPeakReleaseLow.Value = valor;
			break;
		case 37377:
			tbInputGainLow.Value = valor;
			break;
		case 37391:
			tbAgcThresholdHI.Value = valor;
			break;
		case 37393:
			tbAgcSlowPeakAtackHI.Value = valor;
			break;
		case 37394:
			tbAgcSlowPeakReleaseHI.Value = valor;
			break;
		case 37392:
			tbInputGainHI.Value = valor;
			break;
		case 37385:
			tbAgcHoldThreshold.Value = valor;
			break;
		case 37386:
			tbAgcHoldTime.Value = valor;
			break;
		case 37380:
			tbReleaseHoldAgc.Value = valor;
			break;
		case 37389:
			// Only 0 counts as bypass OFF; any other value selects ON and shows the second AGC
			// block image.
			if (valor == 0)
			{
				rbAgcBPOFF.Checked = true;
				picBlocoAgc.Image = bitBlocoAgc1;
			}
			else
			{
				rbAgcBPON.Checked = true;
				picBlocoAgc.Image = bitBlocoAgc2;
			}
			break;
		case 37406:
			tbGateFastPeakAtack.Value = valor;
			break;
		case 37407:
			tbGateFastPeakRelease.Value = valor;
			break;
		case 37409:
		// Both addresses in each of these pairs drive the same gate control, so either register
		// updates it.
		case 41529:
			tbGateGateThreshold.Value = valor;
			break;
		case 37411:
		case 41531:
			tbGateGateAtack.Value = valor;
			break;
		case 37412:
		case 41532:
			tbGateGateRelease.Value = valor;
			break;
		case 37410:
		case 41530:
			tbGateGateMaxAtn.Value = valor;
			break;
		case 37387:
			tbGateHoldReleaseTime.Value = valor;
			break;
		case 37408:
			// Only exactly 1 checks the gate button; 0, 2 or -1 all clear it.
			if (valor == 1)
			{
				radioGateEnabled.Checked = true;
			}
			else
			{
				radioGateEnabled.Checked = false;
			}
			break;
		case 37390:
			// Both buttons are cleared and then set from bits 0 and 1 independently, so valor 3
			// checks both and 0 checks neither.
			radioGHholdR.Checked = false;
			radioGHhold1.Checked = false;
			if ((valor & 1) != 0)
			{
				radioGHhold1.Checked = true;
			}
			if ((valor & 2) != 0)
			{
				radioGHholdR.Checked = true;
			}
			break;
		case 41485:
			// The handler on radioGHholdR2 is detached while its state is rewritten, so these
			// programmatic changes do not run radioGHhold2_CheckedChanged. It is attached again
			// before the break; without that, later clicks would no longer reach the handler.
			radioGHholdR2.CheckedChanged -= new System.EventHandler(radioGHhold2_CheckedChanged);
			radioGHhold2.Checked = false;
			radioGHholdR2.Checked = false;
			if ((valor & 1) != 0)
			{
				radioGHhold2.Checked = true;
			}
			if ((valor & 2) != 0)
			{
				radioGHholdR2.Checked = true;
			}
			radioGHholdR2.CheckedChanged += new System.EventHandler(radioGHhold2_CheckedChanged);
			break;
		case 37388:
			tbAgcRatioLow.Value = valor;
			break;
		case 37403:
			tbAgcRatioHigh.Value = valor;
			break;
		case 37415:
			if (valor == 0)
			{
				// Zero parks the trackbar at its Minimum; any other value is negated, so 12 sets
				// -12.
				tbAGCxcorrValue.Value = tbAGCxcorrValue.Minimum;
			}
			else
			{
				tbAGCxcorrValue.Value = -valor;
			}
			break;
		case 37450:
			tb31.Value = valor;
			break;
		case 37451:
			tb62.Value = valor;
			break;
		case 37452:
			tb125.Value = valor;
			break;
		case 37453:
			tb250.Value = valor;
			break;
		case 37429:
			tb1000.Value = valor;
			break;
		case 37430:
			tb2000.Value = valor;
			break;
		case 37431:
			tb4000.Value = valor;
			break;
		case 37432:
			tb8000.Value = valor;
			break;
		case 37439:
			tbEnhancerHighTh.Value = valor;
			break;
		case 37440:
			tbEnhancerHighGain.Value = valor;
			break;
		case 37441:
			tbEnhancerHighAttack.Value = valor;
			break;
		case 37442:
			tbEnhancerHighRelease.Value = valor;
			break;
		case 37458:
			// Zero means bypass OFF; any other value selects ON and shows the first enhancer
			// image.
			if (valor == 0)
			{
				rbEnhancerBypassOFF.Checked = true;
				picBlocoEnhancer.Image = bitBlocoEnhancer2;
			}
			else
			{
				rbEnhancerBypassON.Checked = true;
				picBlocoEnhancer.Image = bitBlocoEnhancer1;
			}
			break;
		case 37449:
			// Each byte of valor selects one band's corner button: low byte 1..4, byte 1 and byte
			// 2 1..3. Nothing is cleared first, so an out-of-range byte keeps the previous
			// selection. For example, 197121 (0x030201) selects LowFc1, MidFc2 and HighFc3.
			if ((sbyte) valor == 1)
			{
				rbEnhancerLowFc1.Checked = true;
			}
			else
			{
				if ((sbyte) valor == 2)
				{
					rbEnhancerLowFc2.Checked = true;
				}
				else
				{
					if ((sbyte) valor == 3)
					{
						rbEnhancerLowFc3.Checked = true;
					}
					else
					{
						if ((sbyte) valor == 4)
						{
							rbEnhancerLowFc4.Checked = true;
						}
					}
				}
			}
			if ((sbyte) (valor >> 8) == 1)
			{
				rbEnhancerMidFc1.Checked = true;
			}
			else
			{
				if ((sbyte) (valor >> 8) == 2)
				{
					rbEnhancerMidFc2.Checked = true;
				}
				else
				{
					if ((sbyte) (valor >> 8) == 3)
					{
						rbEnhancerMidFc3.Checked = true;
					}
				}
			}
			if ((sbyte) (valor >> 16) == 1)
			{
				rbEnhancerHighFc1.Checked = true;
			}
			else
			{
				if ((sbyte) (valor >> 16) == 2)
				{
					rbEnhancerHighFc2.Checked = true;
				}
				else
				{
					if ((sbyte) (valor >> 16) == 3)
					{
						rbEnhancerHighFc3.Checked = true;
					}
				}
			}
			break;
		case 37460:
			tbStereoEfx.Value = valor;
			break;
		case 37461:
			tbStereoAmb.Value = valor;
			break;
		case 37455:
			tbEnhancerHoldThreshold.Value = valor;
			break;
		case 37459:
			// Bit 0 drives hold and bit 1 drives soft, so valor 2 turns soft on and hold off.
			cbEnhancerHold.Checked = (valor & 1) != 0;
			cbEnhancerSoft.Checked = (valor & 2) != 0;
			break;
		case 41537:
			tbVolumeGanho.Value = valor;
			break;
		case 41472:
			tbMultThresholdLow.Value = valor;
			break;
		case 41474:
			tbMulSlowPeakAtackLow.Value = valor;
			break;
		case 41475:
			// Integer division halves the stored value and truncates toward zero: 7 gives 3 and -7
			// gives -3.
			tbMulSlowPeakReleaseLow.Value = valor / 2;
			break;
		case 41473:
			tbMulInputGainLow.Value = valor;
			break;
		case 41483:
			tbMultRatioLow.Value = valor;
			break;
		case 41486:
			tbMultThresholdML.Value = valor;
			break;
		case 41488:
			tbMulSlowPeakAtackML.Value = valor;
			break;
		case 41489:
			tbMulSlowPeakReleaseML.Value = valor / 2;
			break;
		case 41487:
			tbMulInputGainML.Value = valor;
			break;
		case 41497:
			tbMultRatioML.Value = valor;
			break;
		case 41500:
			tbMultThresholdMH.Value = valor;
			break;
		case 41502:
			tbMulSlowPeakAtackMH.Value = valor;
			break;
		case 41503:
			tbMulSlowPeakReleaseMH.Value = valor / 2;
			break;
		case 41501:
			tbMulInputGainMH.Value = valor;
			break;
		case 41511:
			tbMultRatioMH.Value = valor;
			break;
		case 41514:
			tbMultThresholdHI.Value = valor;
			break;
		case 41516:
			tbMulSlowPeakAtackHI.Value = valor;
			break;
		case 41517:
			tbMulSlowPeakReleaseHI.Value = valor / 2;
			break;
		case 41515:
			tbMulInputGainHI.Value = valor;
			break;
		case 41525:
			tbMultRatioHI.Value = valor;
			break;
		case 41480:
			tbMulHoldThreshold.Value = valor;
			break;
		case 41481:
			tbMulHoldTime.Value = valor;
			break;
		case 41484:
			// Zero selects bypass OFF with the first multiband image; any other value selects ON.
			if (valor == 0)
			{
				rbMultBPOFF.Checked = true;
				picBlocoMult.Image = bitBlocoMult1;
			}
			else
			{
				rbMultBPON.Checked = true;
				picBlocoMult.Image = bitBlocoMult2;
			}
			break;
		case 41534:
			tbVolumeGanhoMult.Value = valor;
			break;
		case 41542:
			if (valor == 0)
			{
				// As with the wideband AGC correlation above, zero maps to Minimum and other
				// values are negated.
				tbAGCMBxcorrValue.Value = tbAGCMBxcorrValue.Minimum;
			}
			else
			{
				tbAGCMBxcorrValue.Value = -valor;
			}
			break;
		case 45568:
			tbLimiterThresholdLow.Value = valor;
			break;
		case 45570:
			tbLimiterAttackLow.Value = valor;
			break;
		case 45571:
			// Decay values are halved the same way as the multiband release values, truncating
			// toward zero.
			tbLimiterDecayLow.Value = valor / 2;
			break;
		case 45572:
			tbLimiterSlopeLow.Value = valor;
			break;
		case 45569:
			tbLimiterGanhoLow.Value = valor;
			// -70 doubles as mute: exactly that value checks cbLimiter1Mute and any other clears
			// it. The three bands below follow the same rule.
			if (valor == -70)
			{
				cbLimiter1Mute.Checked = true;
			}
			else
			{
				cbLimiter1Mute.Checked = false;
			}
			break;
		case 45576:
			tbLimiterThresholdML.Value = valor;
			break;
		case 45578:
			tbLimiterAttackML.Value = valor;
			break;
		case 45579:
			tbLimiterDecayML.Value = valor / 2;
			break;
		case 45580:
			tbLimiterSlopeML.Value = valor;
			break;
		case 45577:
			tbLimiterGanhoML.Value = valor;
			if (valor == -70)
			{
				cbLimiter2Mute.Checked = true;
			}
			else
			{
				cbLimiter2Mute.Checked = false;
			}
			break;
		case 45584:
			tbLimiterThresholdMH.Value = valor;
			break;
		case 45586:
			tbLimiterAttackMH.Value = valor;
			break;
		case 45587:
			tbLimiterDecayMH.Value = valor / 2;
			break;
		case 45588:
			tbLimiterSlopeMH.Value = valor;
			break;
		case 45585:
			tbLimiterGanhoMH.Value = valor;
			if (valor == -70)
			{
				cbLimiter3Mute.Checked = true;
			}
			else
			{
				cbLimiter3Mute.Checked = false;
			}
			break;
		case 45592:
			tbLimiterThresholdHI.Value = valor;
			break;
		case 45594:
			tbLimiterAttackHI.Value = valor;
			break;
		case 45595:
			tbLimiterDecayHI.Value = valor / 2;
			break;
		case 45596:
			tbLimiterSlopeHI.Value = valor;
			break;
		case 45593:
			tbLimiterGanhoHI.Value = valor;
			if (valor == -70)
			{
				cbLimiter4Mute.Checked = true;
			}
			else
			{
				cbLimiter4Mute.Checked = false;
			}
			break;
		case 45575:
			if (valor == 0)
			{
				rbLimBPOFF.Checked = true;
				picBlocoLimiter.Image = bitBlocoLimiter1;
			}
			else
			{
				rbLimBPON.Checked = true;
				picBlocoLimiter.Image = bitBlocoLimiter2;
			}
			break;
		case 45601:
			tbLimiterClipperLow.Value = valor;
			break;
		case 45602:
			tbKneeThreshold1.Value = valor;
			break;
		case 45603:
			tbKneeThreshold2.Value = valor;
			break;
		case 45604:
			tbLimiterClipperHI.Value = valor;
			break;
		case 49696:
			// Division by 5 truncates, so 20 and 23 both give position 4.
			tbPreEnfaseFixaSelect.Value = valor / 5;
			break;
		case 49698:
			tbLimiterPE_th.Value = valor;
			break;
		case 49699:
			tbLimiterPE_gain.Value = valor;
			break;
		case 49672:
			tbVolumeFinalTX1.Value = valor / 5;
			break;
		case 49716:
			tbVolumeMpx.Value = valor;
			break;
		case 49711:
			tbNivelPiloto.Value = valor;
			break;
		case 49712:
			// Bit 0 picks pilot versus MPX and bit 1 picks mono versus stereo, so valor 2 gives
			// MPX with mono.
			if ((valor & 1) != 0)
			{
				rbPiloto.Checked = true;
			}
			else
			{
				rbMPX.Checked = true;
			}
			if ((valor & 2) != 0)
			{
				rbMpxMono.Checked = true;
			}
			else
			{
				rbMpxStereo.Checked = true;
			}
			break;
		case 49713:
			tbVolumeTX1.Value = valor;
			break;
		case 49714:
			tbVolumeTX2.Value = valor;
			break;
		case 49666:
			tbDLVolume.Value = valor;
			break;
		case 49667:
			tbDRVolume.Value = valor;
			break;
		case 49668:
			// tbVolumeTX1 and tbVolumeTX2 are also set by cases 49713 and 49714, so whichever
			// register arrives last decides the position.
			tbVolumeTX1.Value = valor;
			break;
		case 49669:
			tbVolumeTX2.Value = valor;
			break;
		case 49685:
			// Byte 2 of valor selects the digital output mode, and values above 4 change nothing.
			// Stereo and LPR copy the current tbDLVolume into tbDRVolume, so the DL value applied
			// before this call sets both.
			if ((sbyte) (valor >> 16) == 0)
			{
				rbDLR_Stereo.Checked = true;
				tbDRVolume.Value = tbDLVolume.Value;
			}
			else
			{
				if ((sbyte) (valor >> 16) == 1)
				{
					rbDLR_MonoLR.Checked = true;
				}
				else
				{
					if ((sbyte) (valor >> 16) == 2)
					{
						rbDLR_MonoL.Checked = true;
					}
					else
					{
						if ((sbyte) (valor >> 16) == 3)
						{
							rbDLR_MonoR.Checked = true;
						}
						else
						{
							if ((sbyte) (valor >> 16) == 4)
							{
								rbDLR_LPR.Checked = true;
								tbDRVolume.Value = tbDLVolume.Value;
							}
						}
					}
				}
			}
			break;
		case 49664:
			tbLVolume.Value = valor;
			break;
		case 49665:
			tbRVolume.Value = valor;
			break;
		case 49671:
			tbVolFinalLR.Value = valor / 5;
			break;
		case 49675:
			// The offset is 14: valor -14 gives position 0 and valor 0 gives 14.
			tbVolumeByPass.Value = valor + 14;
			break;
		case 49688:
			// Negative values skip the whole case. Bit 0 picks 50 versus 75 pre-emphasis, bit 2
			// the monitor filter index, bit 3 the de-emphasis box and bit 4 the processor bypass;
			// byte 1 picks the L/R mode. For example, 281 (0x0119) gives 50, index 1, de-emphasis
			// on, bypass on and MonoLR.
			if (valor >= 0)
			{
				if ((valor & 1) != 0)
				{
					rbPreEnfase75.Checked = false;
					rbPreEnfase50.Checked = true;
					cbDeEnfaseON.Visible = true;
					picBlocoHF.Image = bitBlocoHF1;
				}
				else
				{
					rbPreEnfase75.Checked = true;
					rbPreEnfase50.Checked = false;
					cbDeEnfaseON.Visible = false;
					cbDeEnfaseON.Checked = false;
					picBlocoHF.Image = bitBlocoHF2;
				}
				if ((valor & 4) != 0)
				{
					cbOutputFilterMonitor.SelectedIndex = 0;
				}
				else
				{
					cbOutputFilterMonitor.SelectedIndex = 1;
				}
				if ((valor & 8) != 0)
				{
					cbDeEnfaseON.Checked = true;
				}
				else
				{
					cbDeEnfaseON.Checked = false;
				}
				// Bit 4 is applied after bit 0, so its visibility rule wins. Bypass hides
				// cbDeEnfaseON; otherwise the box is shown only with 50 pre-emphasis.
				if ((valor & 16) != 0)
				{
					rbBPProcessadorON.Checked = true;
					rbBPProcessadorOFF.Checked = false;
					cbDeEnfaseON.Visible = false;
					picBlocoSaida2.Image = bitBlocoSaida4;
				}
				else
				{
					rbBPProcessadorOFF.Checked = true;
					rbBPProcessadorON.Checked = false;
					if (rbPreEnfase75.Checked)
					{
						cbDeEnfaseON.Visible = false;
					}
					else
					{
						cbDeEnfaseON.Visible = true;
					}
					picBlocoSaida2.Image = bitBlocoSaida3;
				}
				if ((sbyte) (valor >> 8) == 0)
				{
					rbLR_Stereo.Checked = true;
				}
				if ((sbyte) (valor >> 8) == 1)
				{
					rbLR_MonoLR.Checked = true;
				}
				if ((sbyte) (valor >> 8) == 2)
				{
					rbLR_MonoL.Checked = true;
				}
				if ((sbyte) (valor >> 8) == 3)
				{
					rbLR_MonoR.Checked = true;
				}
				if ((sbyte) (valor >> 8) == 4)
				{
					rbLR_LPR.Checked = true;
				}
			}
			break;
		case 49719:
			if (valor != 0)
			{
				cbSafetyTX.Checked = true;
			}
			else
			{
				cbSafetyTX.Checked = false;
			}
			break;
		case 49720:
			if (valor != 0)
			{
				cbSafety.Checked = true;
			}
			else
			{
				cbSafety.Checked = false;
			}
			break;
		case 49670:
			tbVolumeOutputAttn.Value = valor;
			break;
		case 49692:
			tbClipperMonitorThreshold.Value = valor;
			break;
		case 49693:
			tbClipperTX1Threshold.Value = valor;
			break;
		case 49694:
			tbClipperTX1FinalThreshold.Value = valor;
			break;
		case 49717:
			tbVolumeMPXTrimL.Value = valor;
			break;
		case 49718:
			tbVolumeMPXTrimR.Value = valor;
			break;
		case 49700:
			tbPreEnfaseLimiterAttack.Value = valor;
			break;
		case 49701:
			tbPreEnfaseLimiterRelease.Value = valor;
			break;
		case 49702:
			tbPreEnfaseLimiterRatio.Value = valor;
			break;
		case 49707:
			if (valor != 0)
			{
				cbPreEnfaseLimiterBypass.Checked = true;
			}
			else
			{
				cbPreEnfaseLimiterBypass.Checked = false;
			}
			break;
		case 37384:
			// The level is stored as the negated position: valor 6 sets -6.
			tbAgcLowIdleLevel.Value = -valor;
			break;
		case 37383:
			// The scale is mirrored, so on a 0..20 bar valor 5 gives 15 and valor 0 gives 20.
			tbAgcIdleAttack.Value = tbAgcIdleAttack.Maximum + tbAgcIdleAttack.Minimum - valor;
			break;
		}
		}
		
		public void processoAtualizacaoPreset()
		{
			Console.WriteLine("processoAtualizacaoPreset. ");
			// Both counters are set before the timer is enabled, so its first tick finds the
			// window reset to 0 and 40. Calling this again sets them back to those values.
			Module1.arquivosPresetEnvio = 0;
			Module1.arquivosPresetEnvioFim = 40;
			timerEnvioPreset.Interval = 200;
			timerEnvioPreset.Enabled = true;
		}
		
		/// <summary>
		/// On the hardware path it returns EscreveHardware's result; on the UDP path it returns
		/// true without checking what Send returns. dados must point to at least tam readable
		/// bytes.
		/// </summary>
		private unsafe bool SendPacketFast(byte* dados, int tam, int timeout)
		{
			// The UDP path is taken only when timeout is 0 and GetTransmissao() returns ETH;
			// otherwise EscreveHardware writes the packet.
			if (timeout != 0 || envio.GetTransmissao() != EnviarPacote.ETH)
			{
				// In ETH transmission with a timeout, timerAlive restarts with that interval while
				// the write runs and is stopped afterwards in every case.
				if (envio.GetTransmissao() == EnviarPacote.ETH)
				{
					timerAlive.Enabled = false;
					timerAlive.Interval = timeout;
					timerAlive.Enabled = true;
				}
				bool result = envio.EscreveHardware(dados, tam, false);
				timerAlive.Enabled = false;
				return result;
			}
			// The UDP path copies the bytes into a fixed 70-byte buffer and sends its first tam
			// bytes, so tam must not exceed 70 or the copy throws IndexOutOfRangeException.
			byte[] array = new byte[70];
			int indice = 0;
			while (indice < tam)
			{
				array[indice] = dados[indice];
				indice++;
			}
			envio.udpClient.Send(array, tam);
			return true;
		}
		
		private void ToggleLEDs_btn_Click(object sender, EventArgs e)
		{
			// The click only sets Module1.ew to true; nothing is sent from here.
			Module1.ew = true;
		}
	}
}
