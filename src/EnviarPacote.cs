using System; 
using System.Configuration;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

partial class EnviarPacote
{
    public int iContadorTabela;
    const int UDPUSBFIFOSIZE = 300;
    
    // Codigo transmissao (udp ou usb)
    public static byte USB = 0x00;
    public static byte ETH = 0x01;
    // Codigo controle transmissao (free or busy)
    public static byte BUSY = 0x01;
    public static byte FREE = 0x00;
    // Codigos de comando (Ethernet)
    public static byte LE_PRESET = 0x01;                    // le todos os registros
    public static byte ESCREVE_REGISTRO = 0x02;             // escreve um registro
    public static byte NOME_PRESET = 0x03;                  // nome e tipo de uma posicao de preset
    public static byte COMBO_VU = 0x04;                     // selecao dos medidores
    public static byte STATUS_VU = 0x66;                    // palavras de estado (MandaDados)
    public static byte FINDER = 0x46;                       // procura equipamentos na rede

    public unsafe byte* bufferCircular;                     // buffer que guarda toda a configuração do preset
    
    public byte uPodeEnviar;                                // variavel de controle da transmissao
    public byte pacoteChegou;                               // Auxiliar para evitar enviar sem receber antes

    public unsafe byte *vetPreset;                          // 256 bytes preset
    public byte alterado;                                   // indica que pode apagar a flash ao desligar

    public bool flashVazia;                                 // indica que a flash está vazia
    public int iHead;                                       // endereco de inicio da flash FREE
    public int iTail;                                       // endereco de fim da flash FREE

    public uint uRespostaArm;
    public IntPtr uValorArm;                                // 15 palavras de estado (vu meters e leds)

    public unsafe SByte* vetorNomePreset;                   // nome do preset, 24 bytes
    public unsafe byte* vetorProgramacao;                   // programação do préset, variavel de tamanho
    public unsafe SByte* vetorDescPreset;                   // descrição do preset, 80 bytes
    public unsafe SByte* vetorVersaoHardware;               // versão do hardware, 25 bytes
    public unsafe sbyte* vetorDataHora;                     // data e hora
    public unsafe sbyte* vetorNomeTabela;                   // nome das tabelas
    public unsafe sbyte* vetorConfiguracao;                 // configuração atual
    public unsafe sbyte* vetorDescricaoEquip;               // nome do equipamento
    public unsafe sbyte* vetorPresetBackup1;                // 128 bytes preset
    public unsafe sbyte* vetorPresetBackup2;                // 128 bytes preset
    public unsafe sbyte* vetorPresetBackup3;                // 128 bytes preset
    public unsafe byte* buzzerOn;                           // estado do buzzer
    public unsafe ushort *contrastDisplay;                  // valor do contraste do display
    public unsafe byte *languageVal;                        // idioma
    public unsafe sbyte* vetorIpPorta;                      // endereco do ip, porta, sub mask e gateway
    public unsafe byte* vetorSenha;

    public int iConnect;                                    // variavel que guarda o estado do contador de tentativas de conexão udp
    public bool bConnectUDP;                                // se estiver true, estabeleceu uma conexão udp

    public byte uAlive;                                      // Botão com suporte a alive / lock
    public SByte Flash;                                     // 0 = uso do modo flash, 1 = sem uso de flash
    
    public bool chegouDataHora;
    // variavel para controlar o metodo do vu meter
    public int iStartVu;
    public int iPedidoVU;
    public int ictrlPedidoVu;
    public int ictrlBufferVuVazio;
    public int ictrlPedidoVuCont;
    public int iPedidoVUOutput;
    public int iPedidoVUInput;
    public bool envioBlocked;
    public bool Closing;

    public int tabelaPreset;
    public byte nomePreset;
    private unsafe void *handleWrite;       // identificador da porta de escrita
    public byte uBusy;                      // Trava para o control ser acessado apenas em seu delegate

    //Usado na conexao UDP
   	public UdpClient udpClient;						// Socket de transmissao da conexao udp
    public UdpClient udpClientFinder;
    public UdpClient udpClientDebug;
    public Byte[] udpReceiveBytes = null;
    public Byte[] udpReceiveFinder = null;
    public Byte[] udpReceiveDebug = null;
    public UInt32 ulEnderecoIp;							// endereco ip do eqquipamento destino
    public UInt32 uiPorta;								// porta do equipamento destino
    public Byte bModoTransmissao = 0;					// indica se é via USB(bModoTransmissao = 0) ou ETH(bModoTransmissao = 1)
    public System.Net.IPEndPoint RemoteIpEndPoint;		// armazena o ip e porta do equipamento destino
    public System.Net.IPEndPoint RemoteIpFinder;
    private Socket socketWrite;							// Socket de escrita do equipamento
    public byte uContadorProgramacao = 0xFF;            // Auxiliar na contagem da descida do preset
    public string sMeuIp;

    public EnviarPacote()
    {
        chegouDataHora = false;
        envioBlocked = false;
        bModoTransmissao = USB;
        // 255 is the starting value of the preset download counter.
        uContadorProgramacao = 255;
        Closing = false;

        // The finder client has broadcast enabled so it can reach units on the local network, and
        // its endpoint accepts any address and port.
        udpClientFinder = new UdpClient();
        udpClientDebug = new UdpClient();
        udpClientFinder.EnableBroadcast = true;      
        RemoteIpFinder = new IPEndPoint(IPAddress.Any, 0);
        uValorArm = Marshal.AllocHGlobal(15 * 4);
        Marshal.Copy(new int[15], 0, uValorArm, 15);
    }

    public void MandaDados()
    {
        // Nothing is sent until a UDP client exists, so calling this before a connection is
        // harmless.
        if (udpClient != null)
        {            
            Byte[] iTransmitir = new Byte[20];
            // Only the first 8 bytes of the 20-byte array go out: a fixed three-byte header
            // followed by five zeros.
            iTransmitir[0] = 0xCD;
            iTransmitir[1] = 0xAB;
            iTransmitir[2] = STATUS_VU;
            iTransmitir[3] = 0;
            iTransmitir[4] = 0;
            iTransmitir[5] = 0;
            iTransmitir[6] = 0;
            iTransmitir[7] = 0;
            udpClient.Send(iTransmitir, 8);
        }

    }

    // funcao que salva o endereco do socket de escrita na variavel
    public unsafe void SetSocket(Socket socket)
    {
        socketWrite = socket;
    }


    // funcao que pode desconectar de uma conexao udp ou fechar a porta de transmissao
    public void Desconectar()
    {
        // Transmission is marked as not allowed before the socket is closed so no further send
        // goes through the closed client.
        uPodeEnviar = 0;

        // udpClient must be non-null here; calling this with no connection throws.
        udpClient.Close();
        udpClient.Dispose();
        udpClient = null;
        bConnectUDP = false;

        IDisposable endPoint = RemoteIpEndPoint as IDisposable;
        if (endPoint != null)
        {
            endPoint.Dispose();
        }


        TxEnvio = null;
    }

    public void SetControl(byte uControl)
    {
        uBusy = uControl;
    }

    public byte GetControl()
    {
        return uBusy;
    }

    public byte GetTransmissao()
    {
        return bModoTransmissao;
    }
        
    // funcao que faz a montagem do pacote para envio direto ao equipamento
    public unsafe void montaPacoteDireto(byte* bufTransmissao, uint iComando)
    {
        int i=0;

        byte tempByte = (byte)iComando;
        
        // USB packets start with a leading zero byte before the command, so the command sits one
        // byte later than in Ethernet packets. The caller's buffer must hold at least 5 bytes for
        // USB and 4 for Ethernet.
        if (GetTransmissao() == EnviarPacote.USB)
        {
            bufTransmissao[i++] = 0;

            // The command is written low byte first and only its two low bytes are kept, then two
            // zero bytes complete the packet; a command of 0x1234 gives 34 12 00 00.
            bufTransmissao[i++] = tempByte;

            iComando >>= 8;
            tempByte = (byte)iComando;
            bufTransmissao[i++] = tempByte;

            // completa com 0
            bufTransmissao[i++] = 0;

            // completa com 0
            bufTransmissao[i++] = 0;
        }

        else
        {
            bufTransmissao[i++] = tempByte;

            iComando >>= 8;
            tempByte = (byte)iComando;
            bufTransmissao[i++] = tempByte;

            // completa com 0
            bufTransmissao[i++] = 0;

            // completa com 0
            bufTransmissao[i++] = 0;
        }
    }

	private Byte[] TxEnvio = null;
    // funcao de setar o enable para enviar vu meter
    public void PlayVU()
    {
        // envia flag dos outputs 
        iStartVu = 1;
        // Starting or pausing the meter resets both ring indexes, which leaves the buffer reported
        // as empty with the full 300 free.
        iPedidoVUInput = iPedidoVUOutput = 0;
    }

    public void PauseVU()
    {
        // envia flag dos outputs 
        if (GetTransmissao() == EnviarPacote.ETH)
        {
            montaPacoteComboVU(0, 0, 0, 0);
        }
        iStartVu = 0;
        iPedidoVUInput = iPedidoVUOutput = 0;
    }

    // funcao que indica se esta enviando algo de vu meter
    public bool PodePedirVU()
    {
        return iStartVu != 0;
    }

    // funcao que indica o tamanho do buffer livre
    public int BufferVuLivre()
    {
        // Free room in the level-meter request ring of UDPUSBFIFOSIZE slots. Equal indexes mean
        // empty, so 300 is returned; with Output 10 and Input 50 it is 300 - 40 = 260; with Output
        // 50 and Input 10 it is 50 - 10 = 40.
        int i = 0;
        // caso sejam iguais esta vazio
        if (iPedidoVUOutput == iPedidoVUInput)
        {
            i = UDPUSBFIFOSIZE;
        }
        // caso contrario verificamos se a recepcao esta na frente, ou seja, se Outputs é menor que input
        else if (iPedidoVUOutput < iPedidoVUInput)
        {
            // pegamos o tamanho do buffer e removemos a diferença
            i = UDPUSBFIFOSIZE - (iPedidoVUInput - iPedidoVUOutput);
        }
        else if (iPedidoVUOutput > iPedidoVUInput)
        {
            i = iPedidoVUOutput - iPedidoVUInput;
        }
        return i;
    }

    // funcao que devolve a posicao ocupada
    public int BufferVuOcupado()
    {
        // Occupied slots are the complement of the free count, so with Output 10 and Input 50 this
        // gives 300 - 260 = 40.
        return UDPUSBFIFOSIZE - BufferVuLivre();
    }

    // Envia o pedido do finder para o endereco e a porta do App.config; as respostas chegam no
    // udpClientFinder.
    public void FinderService()
    {
        IPAddress endereco = IPAddress.Parse(ConfigurationManager.AppSettings["finderEndereco"]);
        int porta = int.Parse(ConfigurationManager.AppSettings["finderPorta"]);
        byte[] pedido = { 0xCD, 0xAB, FINDER };
        udpClientFinder.Send(pedido, pedido.Length, new IPEndPoint(endereco, porta));
    }

    // Seleciona os medidores do equipamento: 04 a b c d
    public void montaPacoteComboVU(byte a, byte b, byte c, byte d)
    {
        byte[] pacote = { COMBO_VU, a, b, c, d };
        envia(pacote);
    }

    // Envia no udpClient. Se ninguem escuta no endereco, o UDP acusa o erro no envio seguinte e o
    // datagrama se perde, como qualquer outro sem resposta.
    private bool envia(byte[] pacote)
    {
        try
        {
            udpClient.Send(pacote, pacote.Length);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    // Escreve o pacote no equipamento e espera a resposta (pacoteChegou = 1) ou o fim do tempo do
    // timerAlive (pacoteChegou = 2). No modo USB nenhum dispositivo HID esta aberto, entao nada e
    // escrito.
    public unsafe bool EscreveHardware(byte* dados, int tam, bool bReservado)
    {
        if (bModoTransmissao != ETH)
            return false;
        byte[] pacote = new byte[tam];
        Marshal.Copy((IntPtr)dados, pacote, 0, tam);
        if (!envia(pacote))
            return false;
        DAP4FM.Module1.bAguardaResposta = true;
        pacoteChegou = 0;
        while (pacoteChegou == 0)
        {
            Application.DoEvents();
            if (udpClient.Available > 0)
            {
                udpReceiveBytes = udpClient.Receive(ref RemoteIpEndPoint);
                pacoteChegou = 1;
            }
            else
            {
                Thread.Sleep(1);
            }
        }
        DAP4FM.Module1.bAguardaResposta = false;
        return pacoteChegou == 1;
    }
}
