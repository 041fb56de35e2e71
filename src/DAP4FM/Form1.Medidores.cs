/*
 * Turns the status block sent by the device into on-screen indicators. trataResposta copies the 15
 * status words (60 bytes) of each STATUS_VU packet into the unmanaged buffer envio.uValorArm, then
 * calls atualizaVU. atualizaVU first runs atualizaLeds, then sets each meter from one byte of one
 * word. LEDs come from single bits and are switched to Level 1 or 0, while meter levels are bytes
 * read as signed values through calculaSetaValorVU. Offsets are byte positions, so 4 * n starts
 * word n. A single-byte read at 4 * n + k takes byte k of that word, least significant first on
 * little-endian hardware. The constructor calls limpaVULed so every indicator starts in a known
 * state before the first packet.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace DAP4FM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Limpa todos os leds na inicializacao
        /// </summary>
        protected void limpaVULed()
        {
            // processador de audio LEDS ==============================================

            imgLim1.Level = 0;
            imgLim2.Level = 0;
            imgLim3.Level = 0;
            imgLim4.Level = 0;
            imgHAgc3.Level = 0;
            imgHRAgc3.Level = 0;
            imgHAgc4.Level = 0;
            imgHRAgc4.Level = 0;
            imgHAgc5.Level = 0;
            imgHRAgc5.Level = 0;
            imgHAgc6.Level = 0;
            imgHRAgc6.Level = 0;

            // These LEDs are driven from the bytes of status word 1 in atualizaLeds: overload from
            // byte 0, gate from byte 1, and AGC 1 and AGC 2 from bytes 3 and 2.
            imgOverIL.Level = 0;
            imgOverIR.Level = 0;
            imgGate.Level = 0;
            imgHAgc1.Level = 0;
            imgHRAgc1.Level = 0;
            imgHAgc2.Level = 0;
            imgHRAgc2.Level = 0;

            // The enhancer LEDs follow the low six bits of the low byte of word 2, which
            // atualizaLeds reads with a single-byte read at offset 8.
            imgEnhancerHighHold.Level = 0;
            imgEnhancerHighSoft.Level = 0;
            imgEnhancerMidHold.Level = 0;
            imgEnhancerMidSoft.Level = 0;
            imgEnhancerLowHold.Level = 0;
            imgEnhancerLowSoft.Level = 0;

            // VU Meter - Processador de Audio ===========================================

            vuAnalogico.Level = 0;
            vuDigital.Level = 0;
            vuMeter2.Level = 0;
            vuMeter3.Level = 0;
            vuMeter19.Level = 0;
            vuMeter18.Level = 0;
            vuMeter50.Level = 0;
            vuMeter49.Level = 0;
            vuMeter50.Level = 0;
            vuMeter49.Level = 0;
            vuMeter19.Level = 0;
            vuMeter18.Level = 0;

            vuAgcYnR.Level = 0;
            vuAgcYnL.Level = 0;
            // These meters start at 30 instead of 0. Every one of them is set again by atualizaVU
            // from a status byte, so the 30 lasts only until the first STATUS_VU packet is
            // handled.
            vuMeter1.Level = 30;
            vuMeter4.Level = 30;
            vuMeter27.Level = 30;
            vuMeter26.Level = 30;

            vuEnhancerLow.Level = 0;
            vuEnhancerMid.Level = 0;
            vuEnhancerHigh.Level = 0;
            vuEnhancerStereo.Level = 0;
            vuMultXnR.Level = 0;
            vuMultXnL.Level = 0;
            vuMeter52.Level = 0;
            vuMeter53.Level = 0;
            vuMeter54.Level = 0;
            vuMeter55.Level = 0;

            vuMeter44.Level = 0;
            vuMeter43.Level = 0;
            vuMeter42.Level = 0;
            vuMeter40.Level = 0;
            vuMeter7.Level = 30;
            vuMeter8.Level = 30;
            vuMeter9.Level = 30;
            vuMeter10.Level = 30;
            vuMeter45.Level = 30;
            vuMeter47.Level = 30;
            vuMeter48.Level = 30;
            vuMeter56.Level = 30;
            vuMeter35.Level = 30;
            vuMeter31.Level = 30;
            vuMeter34.Level = 30;
            vuMeter24.Level = 30;
            vuMeter29.Level = 30;
            vuMeter23.Level = 30;
            vuMeter28.Level = 30;
            vuMeter22.Level = 30;
            vuMeter14.Level = 30;
            vuMeter13.Level = 30;
            vuMeter12.Level = 30;
            vuMeter11.Level = 30;
            vuMeter39.Level = 30;
            vuMeter38.Level = 30;
            vuMeter37.Level = 30;
            vuMeter36.Level = 30;
            vuMeter5.Level = 0;
            vuMeter6.Level = 0;
            vuMeter41.Level = 0;
            vuMeter46.Level = 0;
            vuMeter21.Level = 30;
            vuMeter51.Level = 30;
            vuMeter17.Level = 30;
            vuMeter30.Level = 30;
            vuMeter20.Level = 0;
            vuMeter16.Level = 30;
        }
        /// <summary>
        /// Atualiza os Leds da tela - Processador de Audio
        /// </summary>
        protected void atualizaLeds()
        {
            // temp is reused for each status byte in turn. Every bit test writes both branches, so
            // each call rewrites all these LEDs from the current buffer and keeps nothing from the
            // previous packet.
            Byte temp;

            // Limitadores
            temp = (Byte)Marshal.ReadInt32(envio.uValorArm, (4 * 14));

            // The (Byte) cast above keeps only the low 8 bits of word 14, the last of the 15
            // copied words. Bits 0 to 3 light limiters 1 to 4; for a byte of 0x05, imgLim1 and
            // imgLim3 light and the other two go dark.
            if ((temp & 0x1) != 0) { imgLim1.Level = 1; } else { imgLim1.Level = 0; }
            if ((temp & 0x2) != 0) { imgLim2.Level = 1; } else { imgLim2.Level = 0; }
            if ((temp & 0x4) != 0) { imgLim3.Level = 1; } else { imgLim3.Level = 0; }
            if ((temp & 0x8) != 0) { imgLim4.Level = 1; } else { imgLim4.Level = 0; }

            // AGCs
            temp = (Byte)(Marshal.ReadInt32(envio.uValorArm, (4 * 6)) >> 24);

            // The top byte of word 6 is taken with >> 24 and then cut to 8 bits by the cast, so
            // sign extension of a negative word does not matter. The bits come in pairs from AGC 6
            // down to AGC 3: the even bit feeds the imgHAgc LED and the odd bit feeds the imgHRAgc
            // LED.
            if ((temp & 0x1) != 0) { imgHAgc6.Level = 1; } else { imgHAgc6.Level = 0; }
            if ((temp & 0x2) != 0) { imgHRAgc6.Level = 1; } else { imgHRAgc6.Level = 0; }
            if ((temp & 0x4) != 0) { imgHAgc5.Level = 1; } else { imgHAgc5.Level = 0; }
            if ((temp & 0x8) != 0) { imgHRAgc5.Level = 1; } else { imgHRAgc5.Level = 0; }
            if ((temp & 0x10) != 0) { imgHAgc4.Level = 1; } else { imgHAgc4.Level = 0; }
            if ((temp & 0x20) != 0) { imgHRAgc4.Level = 1; } else { imgHRAgc4.Level = 0; }
            if ((temp & 0x40) != 0) { imgHAgc3.Level = 1; } else { imgHAgc3.Level = 0; }
            if ((temp & 0x80) != 0) { imgHRAgc3.Level = 1; } else { imgHRAgc3.Level = 0; }

            // Leds das AGCs do drive
            temp = Marshal.ReadByte(envio.uValorArm, 4);
            // Offset 4 is byte 0 of word 1: bit 0 is the left overload LED, bit 1 the right one.
            if ((temp & 0x1) != 0) { imgOverIL.Level = 1; } else { imgOverIL.Level = 0; }
            if ((temp & 0x2) != 0) { imgOverIR.Level = 1; } else { imgOverIR.Level = 0; }
            // Byte 1 of word 1 carries the gate flag in bit 2 (0x4).
            temp = Marshal.ReadByte(envio.uValorArm, (4 * 1) + 1);
            if ((temp & 0x4) != 0) { imgGate.Level = 1; } else { imgGate.Level = 0; }
            // AGC 1 uses bits 3 and 4 of byte 3; AGC 2 below uses the same two bits of byte 2.
            temp = Marshal.ReadByte(envio.uValorArm, (4 * 1) + 3);
            if ((temp & 0x8) != 0) { imgHAgc1.Level = 1; } else { imgHAgc1.Level = 0; }
            if ((temp & 0x10) != 0) { imgHRAgc1.Level = 1; } else { imgHRAgc1.Level = 0; }
            temp = Marshal.ReadByte(envio.uValorArm, (4 * 1) + 2);
            if ((temp & 0x8) != 0) { imgHAgc2.Level = 1; } else { imgHAgc2.Level = 0; }
            if ((temp & 0x10) != 0) { imgHRAgc2.Level = 1; } else { imgHRAgc2.Level = 0; }

            // Leds Enhancer Mid
            temp = Marshal.ReadByte(envio.uValorArm, (4 * 2));
            // The low byte of word 2 holds six enhancer flags, high band first, then the
            // cross-correction flags for AGC 1 and 2 in bits 6 and 7. The remaining bytes of word
            // 2 feed the meters and the sample-rate label in atualizaVU.
            if ((temp & 0x1) != 0) { imgEnhancerHighHold.Level = 1; } else { imgEnhancerHighHold.Level = 0; }
            if ((temp & 0x2) != 0) { imgEnhancerHighSoft.Level = 1; } else { imgEnhancerHighSoft.Level = 0; }
            if ((temp & 0x4) != 0) { imgEnhancerMidHold.Level = 1; } else { imgEnhancerMidHold.Level = 0; }
            if ((temp & 0x8) != 0) { imgEnhancerMidSoft.Level = 1; } else { imgEnhancerMidSoft.Level = 0; }
            if ((temp & 0x10) != 0) { imgEnhancerLowHold.Level = 1; } else { imgEnhancerLowHold.Level = 0; }
            if ((temp & 0x20) != 0) { imgEnhancerLowSoft.Level = 1; } else { imgEnhancerLowSoft.Level = 0; }
            if ((temp & 0x40) != 0) { ledAGC1xcorr.Level = 1; } else { ledAGC1xcorr.Level = 0; }
            if ((temp & 0x80) != 0) { ledAGC2xcorr.Level = 1; } else { ledAGC2xcorr.Level = 0; }

            // Leds Correções
            temp = Marshal.ReadByte(envio.uValorArm, (4 * 6));
            // The low byte of word 6 carries the cross-correction flags for AGC 3 to 6 in bits 0
            // to 3. The top byte of the same word was read above for the AGC LEDs.
            if ((temp & 0x1) != 0) { ledAGC3xcorr.Level = 1; } else { ledAGC3xcorr.Level = 0; }
            if ((temp & 0x2) != 0) { ledAGC4xcorr.Level = 1; } else { ledAGC4xcorr.Level = 0; }
            if ((temp & 0x4) != 0) { ledAGC5xcorr.Level = 1; } else { ledAGC5xcorr.Level = 0; }
            if ((temp & 0x8) != 0) { ledAGC6xcorr.Level = 1; } else { ledAGC6xcorr.Level = 0; }
        }

        /// <summary>
        /// Calcula e seta o valor da barra.
        /// </summary>
        /// <param name="shifts"></param>
        /// <param name="correcao"></param>
        /// <param name="vu"></param>
        /// <param name="palavra"></param>
        protected void calculaSetaValorVU(byte shifts, byte correcao, VU_MeterLibrary.VuMeter vu, int palavra)
        {
            // Shifting and then casting to sbyte keeps only the low 8 bits of the shifted value,
            // so shifts of 0, 8, 16 or 24 pick one byte of the 32-bit status word and read it as
            // signed, -128 to 127. For example, palavra = 0x12345678 with shifts 16 gives 0x1234,
            // which is cut down to 0x34 = 52. A byte of 0xF0 gives -16.
            sbyte temp = (sbyte)(palavra >> shifts);
            // correcao is reinterpreted as signed, so 200 becomes -56. The compound addition is
            // narrowed back to sbyte without an overflow check, so 120 plus 10 gives -126. All
            // callers shown pass 0, leaving the byte value unchanged.
            temp += (sbyte)correcao;
            // vu receives the signed byte as it stands; the meter control decides how values
            // outside its range are shown.
            vu.Level = temp;
        }

        /// <summary>
        /// Calcula e seta o valor da barra.
        /// </summary>
        /// <param name="shifts"></param>
        /// <param name="correcao"></param>
        /// <param name="vu"></param>
        /// <param name="palavra"></param>
        protected void calculaSetaValorVUPico(byte shifts, byte correcao, VU_MeterLibrary.VuMeter vu, int palavra)
        {
            // Extracts and corrects the byte exactly like calculaSetaValorVU, but writes the
            // result to the meter's positive peak marker instead of its bar level.
            sbyte temp = (sbyte)(palavra >> shifts);
            temp += (sbyte)correcao;
            vu.PosPeakLevel = temp;
        }

        /// <summary>
        /// Atualiza os VUs do DAP4 iPA Control.
        /// </summary>
        public void atualizaVU(uint bloco)
        {
            // Atualiza os Leds
            atualizaLeds();

            // Vus do processador de audio
            calculaSetaValorVU(16, 0, vuMeter2, Marshal.ReadInt32(envio.uValorArm, 4 * 0));
            // vuMeter2 gets byte 2 of word 0 and vuMeter3 gets byte 3. The same two bytes feed
            // whichever input pair is selected below.
            calculaSetaValorVU(24, 0, vuMeter3, Marshal.ReadInt32(envio.uValorArm, 4 * 0));

            // Detecta qual a entrada atual e prenche os medidores correspondentes
            if (rbEntradaAnalogica.Checked)
            {
                // entrada analogica
                calculaSetaValorVU(16, 0, vuMeter19, Marshal.ReadInt32(envio.uValorArm, 4 * 0));
                calculaSetaValorVU(24, 0, vuMeter18, Marshal.ReadInt32(envio.uValorArm, 4 * 0));
                // The pair of the unselected input is passed palavra 0, so with correcao 0 its
                // level becomes 0 on every update rather than keeping a stale value.
                calculaSetaValorVU(16, 0, vuMeter50, 0);
                calculaSetaValorVU(24, 0, vuMeter49, 0);
            }
            else
            {
                // Entrada Digital
                calculaSetaValorVU(16, 0, vuMeter50, Marshal.ReadInt32(envio.uValorArm, 4 * 0));
                calculaSetaValorVU(24, 0, vuMeter49, Marshal.ReadInt32(envio.uValorArm, 4 * 0));
                // Mirror of the analog branch: byte 2 and byte 3 of word 0 go to the digital pair,
                // and the analog pair is zeroed.
                calculaSetaValorVU(16, 0, vuMeter19, 0);
                calculaSetaValorVU(24, 0, vuMeter18, 0);
            }

            // Medidor VU Do AGC do Y do drive
            calculaSetaValorVU(0, 0, vuAgcYnR, Marshal.ReadInt32(envio.uValorArm, 4 * 0));
            // Bytes 0 and 1 of word 0 drive the two AGC Y meters: byte 0 goes to the R meter, byte
            // 1 to the L meter.
            calculaSetaValorVU(8, 0, vuAgcYnL, Marshal.ReadInt32(envio.uValorArm, 4 * 0));
            // Bytes 2 and 3 of word 2 each feed two meters, vuMeter1 and vuMeter27 for byte 2,
            // vuMeter4 and vuMeter26 for byte 3.
            calculaSetaValorVU(16, 0, vuMeter1, Marshal.ReadInt32(envio.uValorArm, 4 * 2));
            calculaSetaValorVU(24, 0, vuMeter4, Marshal.ReadInt32(envio.uValorArm, 4 * 2));
            calculaSetaValorVU(16, 0, vuMeter27, Marshal.ReadInt32(envio.uValorArm, 4 * 2));
            calculaSetaValorVU(24, 0, vuMeter26, Marshal.ReadInt32(envio.uValorArm, 4 * 2));

            // Tratamento para determinação do clock da entrada
            float temp = ((Marshal.ReadInt32(envio.uValorArm, 4 * 2) >> 8) & 0xff);
            // Byte 1 of word 2 is masked to 0 to 255 and divided by 64, then 96000 is divided by
            // that quotient. For example, 128 gives 2 and 48000 ("48kHz"), 64 gives 96000, 32
            // gives 192000, and 139 gives about 44201 ("44.1kHz"). A byte of 0 gives a float
            // division by zero, which yields infinity rather than an exception.
            temp = temp / 64;
            temp = 96000 / temp;
            // Each window is open at both ends, so values such as exactly 46000, anything between
            // the windows, and infinity from a zero byte all fall through to "--".
            if (temp > 30000 && temp < 34000)
                lbDigitalSampleRate.Text = "32kHz";
            else if (temp > 42000 && temp < 46000)
                lbDigitalSampleRate.Text = "44.1kHz";
            else if (temp > 46000 && temp < 50000)
                lbDigitalSampleRate.Text = "48kHz";
            else if (temp > 86000 && temp < 90000)
                lbDigitalSampleRate.Text = "88.2kHz";
            else if (temp > 94000 && temp < 98000)
                lbDigitalSampleRate.Text = "96kHz";
            else if (temp > 174000 && temp < 178000)
                lbDigitalSampleRate.Text = "176.4kHz";
            else if (temp > 190000 && temp < 194000)
                lbDigitalSampleRate.Text = "192kHz";
            else
                lbDigitalSampleRate.Text = "--";

            // Medidores VUs Enhancer Meter
            calculaSetaValorVU(0, 0, vuEnhancerLow, Marshal.ReadInt32(envio.uValorArm, 4 * 13));
            // Word 13 gives one byte to each enhancer meter, low band in byte 0 up to stereo in
            // byte 3.
            calculaSetaValorVU(8, 0, vuEnhancerMid, Marshal.ReadInt32(envio.uValorArm, 4 * 13));
            calculaSetaValorVU(16, 0, vuEnhancerHigh, Marshal.ReadInt32(envio.uValorArm, 4 * 13));
            calculaSetaValorVU(24, 0, vuEnhancerStereo, Marshal.ReadInt32(envio.uValorArm, 4 * 13));
            // Only the two middle bytes of word 6 are meter levels here, because its outer bytes
            // are LED flags read in atualizaLeds.
            calculaSetaValorVU(8, 0, vuMultXnR, Marshal.ReadInt32(envio.uValorArm, 4 * 6));
            calculaSetaValorVU(16, 0, vuMultXnL, Marshal.ReadInt32(envio.uValorArm, 4 * 6));
            // Word 3 fills vuMeter52 to vuMeter55 from byte 0 up to byte 3.
            calculaSetaValorVU(0, 0, vuMeter52, Marshal.ReadInt32(envio.uValorArm, (4 * 3)));
            calculaSetaValorVU(8, 0, vuMeter53, Marshal.ReadInt32(envio.uValorArm, (4 * 3)));
            calculaSetaValorVU(16, 0, vuMeter54, Marshal.ReadInt32(envio.uValorArm, (4 * 3)));
            calculaSetaValorVU(24, 0, vuMeter55, Marshal.ReadInt32(envio.uValorArm, (4 * 3)));
            // Word 4 fills four meters the same way, byte 0 first.
            calculaSetaValorVU(0, 0, vuMeter44, Marshal.ReadInt32(envio.uValorArm, (4 * 4)));
            calculaSetaValorVU(8, 0, vuMeter43, Marshal.ReadInt32(envio.uValorArm, (4 * 4)));
            calculaSetaValorVU(16, 0, vuMeter42, Marshal.ReadInt32(envio.uValorArm, (4 * 4)));
            calculaSetaValorVU(24, 0, vuMeter40, Marshal.ReadInt32(envio.uValorArm, (4 * 4)));

            // VUs Filtros AGCs
            calculaSetaValorVU(24, 0, vuMeter7, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            calculaSetaValorVU(16, 0, vuMeter8, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            calculaSetaValorVU(8, 0, vuMeter9, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            calculaSetaValorVU(0, 0, vuMeter10, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            // vuMeter45, 47, 48 and 56 read the same four bytes of word 7 as vuMeter7 to 10, in
            // the same order from byte 3 down, so each byte is shown on two meters.
            calculaSetaValorVU(24, 0, vuMeter45, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            calculaSetaValorVU(16, 0, vuMeter47, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            calculaSetaValorVU(8, 0, vuMeter48, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            calculaSetaValorVU(0, 0, vuMeter56, Marshal.ReadInt32(envio.uValorArm, 4 * 7));
            calculaSetaValorVU(24, 0, vuMeter14, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            calculaSetaValorVU(16, 0, vuMeter13, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            calculaSetaValorVU(8, 0, vuMeter12, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            calculaSetaValorVU(0, 0, vuMeter11, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            // Word 8 is split the same way: each byte drives one meter of the first group of four
            // and one of the second.
            calculaSetaValorVU(24, 0, vuMeter39, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            calculaSetaValorVU(16, 0, vuMeter38, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            calculaSetaValorVU(8, 0, vuMeter37, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            calculaSetaValorVU(0, 0, vuMeter36, Marshal.ReadInt32(envio.uValorArm, 4 * 8));
            // Each byte of word 12 feeds two consecutive meters, byte 0 for the first pair up to
            // byte 3 for the last.
            calculaSetaValorVU(0, 0, vuMeter35, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            calculaSetaValorVU(0, 0, vuMeter31, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            calculaSetaValorVU(8, 0, vuMeter34, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            calculaSetaValorVU(8, 0, vuMeter24, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            calculaSetaValorVU(16, 0, vuMeter29, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            calculaSetaValorVU(16, 0, vuMeter23, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            calculaSetaValorVU(24, 0, vuMeter28, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            calculaSetaValorVU(24, 0, vuMeter22, Marshal.ReadInt32(envio.uValorArm, 4 * 12));
            // Word 11: byte 3 feeds vuMeter16 and vuMeter59, byte 1 feeds vuMeter20 and vuMeter60,
            // and byte 2 feeds vuMeter15.
            calculaSetaValorVU(24, 0, vuMeter16, Marshal.ReadInt32(envio.uValorArm, 4 * 11));
            calculaSetaValorVU(8, 0, vuMeter20, Marshal.ReadInt32(envio.uValorArm, 4 * 11));
            calculaSetaValorVU(24, 0, vuMeter59, Marshal.ReadInt32(envio.uValorArm, 4 * 11));
            calculaSetaValorVU(16, 0, vuMeter15, Marshal.ReadInt32(envio.uValorArm, 4 * 11));
            calculaSetaValorVU(8, 0, vuMeter60, Marshal.ReadInt32(envio.uValorArm, 4 * 11));
            // Byte 1 of word 10 drives both vuMeter21 and vuMeter51; byte 0 of the same word is
            // used for vuMeter17 and vuMeter30 at the end.
            calculaSetaValorVU(8, 0, vuMeter21, Marshal.ReadInt32(envio.uValorArm, 4 * 10));
            calculaSetaValorVU(8, 0, vuMeter51, Marshal.ReadInt32(envio.uValorArm, 4 * 10));
            // Bytes 3 and 2 of word 9 each feed two meters: vuMeter5 and vuMeter41 for byte 3,
            // vuMeter6 and vuMeter46 for byte 2.
            calculaSetaValorVU(24, 0, vuMeter5, Marshal.ReadInt32(envio.uValorArm, 4 * 9));
            calculaSetaValorVU(16, 0, vuMeter6, Marshal.ReadInt32(envio.uValorArm, 4 * 9));
            calculaSetaValorVU(24, 0, vuMeter41, Marshal.ReadInt32(envio.uValorArm, 4 * 9));
            calculaSetaValorVU(16, 0, vuMeter46, Marshal.ReadInt32(envio.uValorArm, 4 * 9));
            calculaSetaValorVU(0, 0, vuMeter17, Marshal.ReadInt32(envio.uValorArm, 4 * 10));
            calculaSetaValorVU(0, 0, vuMeter30, Marshal.ReadInt32(envio.uValorArm, 4 * 10));
        }
    }
}
