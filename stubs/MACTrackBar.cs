// Substituto (stub) do controle de terceiros EConTech.Windows.MACUI.MACTrackBar, que nenhum
// repositorio de pacotes fornece: um deslizador simples que funciona, com apenas os membros que o
// DAP4FM usa (Value, Minimum, Maximum e o evento ValueChanged).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
    public delegate void ValueChangedHandler(object sender, decimal value);

    public class MACTrackBar : Control
    {
        private const int margem = 6;
        private int valor, minimo, maximo = 10;

        public event ValueChangedHandler ValueChanged;

        public MACTrackBar()
        {
            DoubleBuffered = true;
        }

        public int Minimum
        {
            get { return minimo; }
            set { minimo = value; valor = Math.Max(valor, minimo); Invalidate(); }
        }

        public int Maximum
        {
            get { return maximo; }
            set { maximo = value; valor = Math.Min(valor, maximo); Invalidate(); }
        }

        // Um valor fora de Minimum..Maximum e recusado; cada mudanca dispara ValueChanged.
        public int Value
        {
            get { return valor; }
            set
            {
                if (value < minimo || value > maximo)
                    throw new ArgumentOutOfRangeException("Value", value, "Valor fora de Minimum..Maximum");
                if (value == valor)
                    return;
                valor = value;
                Invalidate();
                if (ValueChanged != null)
                    ValueChanged(this, value);
            }
        }

        private void moveCursor(int x)
        {
            int largura = Math.Max(1, Width - 2 * margem);
            int novo = minimo + (int)Math.Round((double)(x - margem) * (maximo - minimo) / largura);
            Value = Math.Max(minimo, Math.Min(maximo, novo));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                moveCursor(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                moveCursor(e.X);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int meio = Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, margem, meio, Width - margem, meio);
            int x = margem + (maximo == minimo ? 0 : (valor - minimo) * (Width - 2 * margem) / (maximo - minimo));
            e.Graphics.FillRectangle(Enabled ? Brushes.SteelBlue : Brushes.Gray, x - 4, 2, 8, Height - 4);
        }
    }
}
