using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DAP4FM;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A janela como o Program a monta, mostrada e com os eventos processados, e o que um teste faz
/// nela como uma pessoa: clicar, digitar, esperar e fechar mensagens.
/// </summary>
public sealed class Janela : IDisposable
{
    private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;
    private static readonly Type modulo = typeof(Form1).Assembly.GetType("DAP4FM.Module1");
    public static readonly MouseEventArgs Clique = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
    public readonly Form1 Form;

    static Janela()
    {
        // Um erro num evento ou temporizador faz o teste falhar, em vez de abrir um dialogo
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
    }

    public Janela()
    {
        // Os sinalizadores do Module1 sao estaticos: cada janela comeca como o programa comeca.
        foreach (FieldInfo campo in modulo.GetFields())
            if (!campo.IsLiteral)
                campo.SetValue(null, campo.FieldType.IsValueType ? Activator.CreateInstance(campo.FieldType) : null);
        Form = new Form1();
        Form.Show();
        Processa(50);
    }

    public T C<T>(string nome)
    {
        return (T)typeof(Form1).GetField(nome, Privado).GetValue(Form);
    }

    public object Chama(string metodo, params object[] argumentos)
    {
        return typeof(Form1).GetMethod(metodo, Privado | BindingFlags.Public).Invoke(Form, argumentos);
    }

    public static object Modulo(string nome)
    {
        return modulo.GetField(nome).GetValue(null);
    }

    public TabPage Pagina
    {
        get { return C<TabControl>("Menu").SelectedTab; }
    }

    public void Processa(int milissegundos)
    {
        Stopwatch relogio = Stopwatch.StartNew();
        do
        {
            Application.DoEvents();
            Thread.Sleep(5);
        } while (relogio.ElapsedMilliseconds < milissegundos);
    }

    public void Espera(Func<bool> condicao, string oQue, int milissegundos = 8000)
    {
        Stopwatch relogio = Stopwatch.StartNew();
        while (!condicao())
        {
            Assert.True(relogio.ElapsedMilliseconds < milissegundos, "esperando: " + oQue);
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    public Control Achar(string nome)
    {
        return Form.Controls.Find(nome, true).Single();
    }

    public void Clica(string nome)
    {
        ((Button)Achar(nome)).PerformClick();
        Processa(20);
    }

    public static void Evento(Control controle, string metodo, EventArgs argumentos)
    {
        controle.GetType().GetMethod(metodo, Privado).Invoke(controle, new object[] { argumentos });
    }

    /// <summary>Tecla digitada no controle; devolve o caractere que sobrou ('\0' se descartado).</summary>
    public static char Tecla(Control controle, char tecla)
    {
        KeyPressEventArgs argumentos = new KeyPressEventArgs(tecla);
        Evento(controle, "OnKeyPress", argumentos);
        return argumentos.KeyChar;
    }

    /// <summary>Faz a acao e fecha a janela modal que ela abrir; devolve o texto da janela.</summary>
    public string Modal(Action acao, Action<Form> naJanela = null)
    {
        string texto = null;
        System.Windows.Forms.Timer relogio = new System.Windows.Forms.Timer { Interval = 100 };
        relogio.Tick += (s, e) =>
        {
            Form aberta = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (aberta == null)
                return;
            relogio.Stop();
            FieldInfo mensagem = aberta.GetType().GetField("msgbox_text", Privado);
            texto = mensagem != null ? (string)mensagem.GetValue(aberta) : aberta.Text;
            if (naJanela != null)
                naJanela(aberta);
            else
                aberta.Close();
        };
        relogio.Start();
        acao();
        relogio.Dispose();
        return texto;
    }

    public void Dispose()
    {
        Form.Close();
        Form.Dispose();
    }

    public static string Recurso(string chave)
    {
        return new System.Resources.ResourceManager("DAP4FM.DAP4", typeof(Form1).Assembly).GetString(chave);
    }

    /// <summary>Libera a janela com a senha vazia: senha1..senha4 ainda nao foram digitadas.</summary>
    public void Libera()
    {
        Clica("button43");
        Clica("btnVerificaSenha");
        Assert.True(C<Button>("button14").Enabled);
    }

    public void Conecta(int porta)
    {
        C<TextBox>("txtIPConnection").Text = "127.0.0.1";
        C<TextBox>("porta").Text = porta.ToString();
        C<Button>("btnEthernetConnect").PerformClick();
    }
}

/// <summary>
/// O processador substituto (stubs/Processador) rodando ao lado, numa porta livre; guarda o que
/// ele mostra.
/// </summary>
public sealed class Processador : IDisposable
{
    public readonly int Porta = PortaLivre();
    private readonly Process processo;
    private readonly System.Collections.Generic.List<string> saida = new System.Collections.Generic.List<string>();

    public Processador(string argumentos = "")
    {
        string finder = System.Configuration.ConfigurationManager.AppSettings["finderPorta"];
        processo = Process.Start(new ProcessStartInfo("mono", string.Format("Processador.exe --porta {0} --finder {1} {2}", Porta, finder, argumentos))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        processo.OutputDataReceived += (s, e) => { lock (saida) saida.Add(e.Data); };
        processo.BeginOutputReadLine();
        Stopwatch relogio = Stopwatch.StartNew();
        while (Saida.Length == 0)
        {
            Assert.True(relogio.ElapsedMilliseconds < 10000, "o processador substituto nao iniciou");
            Thread.Sleep(10);
        }
    }

    public string[] Saida
    {
        get { lock (saida) return saida.ToArray(); }
    }

    public static int PortaLivre()
    {
        using (UdpClient socket = new UdpClient(0))
            return ((IPEndPoint)socket.Client.LocalEndPoint).Port;
    }

    /// <summary>Le a tabela de registros do processador com um pedido 01 feito a parte.</summary>
    public System.Collections.Generic.Dictionary<int, int> Registros()
    {
        System.Collections.Generic.Dictionary<int, int> registros = new System.Collections.Generic.Dictionary<int, int>();
        using (UdpClient socket = new UdpClient())
        {
            socket.Client.ReceiveTimeout = 5000;
            socket.Connect(IPAddress.Loopback, Porta);
            socket.Send(new byte[] { 1, 0, 1, 0 }, 4);
            IPEndPoint origem = null;
            byte[] resposta = socket.Receive(ref origem);
            for (int i = 1; i + 8 <= resposta.Length; i += 8)
                registros[BitConverter.ToInt32(resposta, i)] = BitConverter.ToInt32(resposta, i + 4);
        }
        return registros;
    }

    public void Dispose()
    {
        processo.Kill();
        processo.WaitForExit();
    }
}
