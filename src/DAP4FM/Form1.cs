using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using EConTech.Windows.MACUI;

namespace DAP4FM
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            envio = new EnviarPacote();
            InitializeComponent();
            setaValores();
            CustomIniComponents();
            limpaVULed();
            // Imagens iniciais da faixa de etapas e da tela principal, e o aviso de bloqueio
            clearTabs();
            atualizaBP();
            foreach (PictureBox principal in new[] { btnMainEntradas, pictureBox2, pictureBox3, pictureBox4,
                pictureBox5, pictureBox6, pictureBox7, pictureBox12 })
                btnMainEntradas_MouseLeave(principal, EventArgs.Empty);
        }

        /// <summary>
        /// Conecta ao equipamento no endereco e na porta digitados, le o preset atual e a lista de
        /// presets. Um endereco ou porta invalidos so mostram a mensagem.
        /// </summary>
        private void btnEthernetConnect_Click(object sender, EventArgs e)
        {
            IPAddress endereco;
            ushort numeroPorta;
            if (!IPAddress.TryParse(txtIPConnection.Text, out endereco) || !ushort.TryParse(porta.Text, out numeroPorta) || numeroPorta == 0)
            {
                MessageBox.Show("Endereço IP ou porta inválidos!", "DAP 4 ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (envio.bConnectUDP)
            {
                envio.PauseVU();
                envio.Desconectar();
            }
            envio.udpClient = new UdpClient();
            envio.udpClient.Connect(endereco, numeroPorta);
            envio.RemoteIpEndPoint = new IPEndPoint(endereco, numeroPorta);
            envio.bConnectUDP = true;
            envio.bModoTransmissao = EnviarPacote.ETH;
            btnEthernetConnect.Enabled = false;
            envio.PlayVU();
            FormUpdateTimer.Enabled = true;
            lePreset();
            Menu.SelectedTab = tabCarregando;
            processoAtualizacaoPreset();
        }

        /// <summary>
        /// Pede ao equipamento todos os registros; a resposta chega em FormUpdateTimer_Tick.
        /// </summary>
        private void lePreset()
        {
            Module1.bFlagAtualizaPreset = enviaPedido(EnviarPacote.LE_PRESET);
        }

        /// <summary>
        /// Pedido sem espera de resposta. Se ninguem escuta no endereco, o UDP acusa o erro no
        /// envio seguinte: o pedido se perde, como qualquer datagrama sem resposta.
        /// </summary>
        private unsafe bool enviaPedido(uint comando)
        {
            byte* pacote = stackalloc byte[5];
            montaPacote(pacote, comando);
            try
            {
                return SendPacketFast(pacote, 4, 0);
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Pede o nome da posicao de preset arquivosPresetEnvio, uma por tique, ate arquivosPresetEnvioFim.
        /// </summary>
        private void timerEnvioPreset_Tick(object sender, EventArgs e)
        {
            if (Module1.arquivosPresetEnvio == 0)
            {
                listaPresetFabrica.Items.Clear();
                listaPresetUsuario.Items.Clear();
            }
            enviaPedido((uint)(EnviarPacote.NOME_PRESET + (Module1.arquivosPresetEnvio << 8)));
            Module1.arquivosPresetEnvio++;
            if (Module1.arquivosPresetEnvio >= Module1.arquivosPresetEnvioFim)
            {
                timerEnvioPreset.Enabled = false;
            }
        }

        /// <summary>
        /// Pede as palavras de estado e trata tudo o que chegou do equipamento e do finder, a nao
        /// ser durante uma escrita que aguarda resposta (Module1.bAguardaResposta).
        /// </summary>
        private void FormUpdateTimer_Tick(object sender, EventArgs e)
        {
            if (Module1.bAguardaResposta)
                return;
            try
            {
                if (envio.PodePedirVU())
                    envio.MandaDados();
                while (envio.bConnectUDP && envio.udpClient.Available > 0)
                {
                    envio.udpReceiveBytes = envio.udpClient.Receive(ref envio.RemoteIpEndPoint);
                    trataResposta(envio.udpReceiveBytes);
                }
            }
            catch (SocketException)
            {
                // Ninguem escuta nesse endereco: o pedido se perde, como em enviaPedido.
            }
            while (envio.udpClientFinder.Available > 0)
            {
                envio.udpReceiveFinder = envio.udpClientFinder.Receive(ref envio.RemoteIpFinder);
                string[] campos = Encoding.ASCII.GetString(envio.udpReceiveFinder).Split('$');
                gridFinder.Rows.Add(campos[0], campos[1], campos[2], campos[3], campos[4]);
            }
        }

        private void trataResposta(byte[] resposta)
        {
            if (resposta[0] == EnviarPacote.LE_PRESET)
            {
                // Registros: endereco e valor (int32) um apos o outro; o arquivo de exportacao
                // guarda o mesmo par em texto, uma linha por registro.
                byte[] arquivo = new byte[resposta.Length * 4 + 2];
                for (int i = 1; i + 8 <= resposta.Length; i += 8)
                {
                    int endereco = BitConverter.ToInt32(resposta, i);
                    int valor = BitConverter.ToInt32(resposta, i + 4);
                    atualizaComponenteVisual(endereco, valor);
                    transfereBytes(arquivo, endereco.ToString());
                    transfereBytes(arquivo, valor.ToString());
                    pulaAba(arquivo);
                }
                fimArquivo(arquivo);
                Module1.bFlagAtualizaPreset = false;
                if (Module1.bAguardaExportarPreset)
                {
                    byte[] conteudo = new byte[retornaTamanho(arquivo)];
                    Array.Copy(arquivo, conteudo, conteudo.Length);
                    File.WriteAllBytes(exportPreset.FileName, conteudo);
                    Module1.bAguardaExportarPreset = false;
                }
                Menu.SelectedTab = tabInicial;
                atualizaBP();
                clearTabs();
            }
            else if (resposta[0] == EnviarPacote.NOME_PRESET)
            {
                string nome = Encoding.ASCII.GetString(resposta, 3, resposta.Length - 3);
                if (resposta[2] == 2)
                    listaPresetFabrica.Items.Add(nome);
                else if (resposta[2] == 1)
                    listaPresetUsuario.Items.Add(nome);
            }
            else if (resposta[0] == EnviarPacote.STATUS_VU)
            {
                Marshal.Copy(resposta, 1, envio.uValorArm, 15 * 4);
                atualizaVU(0);
            }
        }

        /// <summary>
        /// Escreve um registro no equipamento: 02 00 00 00, endereco e valor (16 bits cada), e
        /// espera a confirmacao.
        /// </summary>
        private unsafe bool enviaRegistro(int endereco, int valor)
        {
            byte* pacote = stackalloc byte[8];
            envio.montaPacoteDireto(pacote, EnviarPacote.ESCREVE_REGISTRO);
            byte[] par = new byte[4];
            uint* dados = stackalloc uint[2];
            dados[0] = (uint)endereco;
            dados[1] = (uint)valor;
            convertArrayToInt(par, dados, 2);
            for (int i = 0; i < 4; i++)
            {
                pacote[4 + i] = par[i];
            }
            return SendPacketFast(pacote, 8, 1000);
        }

        private void preparaEnvioComandoGateHold(MACTrackBar bar)
        {
            enviaRegistro(37406, bar.Value);
        }

        private void radioGHhold2_CheckedChanged(object sender, EventArgs e)
        {
            enviaRegistro(41485, (radioGHhold2.Checked ? 1 : 0) | (radioGHholdR2.Checked ? 2 : 0));
        }
    }
}
