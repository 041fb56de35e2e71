// Substituto (stub) do controle de terceiros VU_MeterLibrary.VuMeter, que nenhum repositorio de
// pacotes fornece: um medidor simples que desenha Level como barra e PosPeakLevel como marca.
// Um medidor de ate 20 x 20 pixels e um LED: aceso quando Level > 0.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VU_MeterLibrary
{
    public class VuMeter : Control
    {
        private const int fundoEscala = 127;
        private int nivel, pico;

        public VuMeter()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        public int Level
        {
            get { return nivel; }
            set { nivel = value; Invalidate(); }
        }

        public int PosPeakLevel
        {
            get { return pico; }
            set { pico = value; Invalidate(); }
        }

        private int altura(int v)
        {
            return Math.Max(0, Math.Min(fundoEscala, v)) * Height / fundoEscala;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 20 && Height <= 20)
            {
                e.Graphics.FillEllipse(nivel > 0 ? Brushes.Lime : Brushes.DarkGreen, 1, 1, Width - 3, Height - 3);
                return;
            }
            int h = altura(nivel);
            e.Graphics.FillRectangle(Brushes.LimeGreen, 0, Height - h, Width, h);
            e.Graphics.DrawLine(Pens.Red, 0, Height - altura(pico), Width, Height - altura(pico));
        }
    }
}
