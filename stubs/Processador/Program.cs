// Processador substituto (stub): um programa de console que faz o papel do processador de audio FM
// na rede, para o DAP4FM ter com quem falar. Nao processa audio. Responde aos pacotes UDP do
// DAP4FM em 127.0.0.1 com uma tabela de registros (lida de um arquivo no formato de exportacao,
// quando dado, e alterada pelas escritas), as 15 palavras de estado, os nomes das 40 posicoes de
// preset e os dados do finder, tudo vindo da linha de comando. Mostra cada pedido que responde.
//
// Processador.exe [--porta 5000] [--finder 5001] [--registros arquivo.pre]
//                 [--status p0,p1,...,p14] [--preset posicao:tipo:nome]...
//                 [--serial S] [--versao V] [--descricao D]
// tipo do preset: 1 usuario, 2 fabrica. As palavras de estado aceitam 0x para hexadecimal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Processador
{
    internal static class Program
    {
        private static readonly SortedDictionary<int, int> registros = new SortedDictionary<int, int>();
        private static readonly int[] status = new int[15];
        private static readonly byte[] tiposPreset = new byte[40];
        private static readonly string[] nomesPreset = new string[40];
        private static string serial = "0000", versao = "1.0", descricao = "DAP4FM";
        private static int porta = 5000;

        private static int Main(string[] args)
        {
            int portaFinder = 5001;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string valor = args[i + 1];
                switch (args[i])
                {
                    case "--porta": porta = int.Parse(valor); break;
                    case "--finder": portaFinder = int.Parse(valor); break;
                    case "--registros": leRegistros(valor); break;
                    case "--serial": serial = valor; break;
                    case "--versao": versao = valor; break;
                    case "--descricao": descricao = valor; break;
                    case "--status":
                        string[] palavras = valor.Split(',');
                        for (int p = 0; p < palavras.Length && p < status.Length; p++)
                            status[p] = palavras[p].StartsWith("0x") ? Convert.ToInt32(palavras[p].Substring(2), 16) : int.Parse(palavras[p]);
                        break;
                    case "--preset":
                        string[] campos = valor.Split(new[] { ':' }, 3);
                        int posicao = int.Parse(campos[0]);
                        tiposPreset[posicao] = byte.Parse(campos[1]);
                        nomesPreset[posicao] = campos[2];
                        break;
                    default:
                        Console.Error.WriteLine("Opção desconhecida: " + args[i]);
                        return 1;
                }
            }

            UdpClient equipamento = new UdpClient(new IPEndPoint(IPAddress.Loopback, porta));
            UdpClient finder = new UdpClient(new IPEndPoint(IPAddress.Any, portaFinder));
            new Thread(() => atende(finder, respondeFinder)) { IsBackground = true }.Start();
            Console.WriteLine("Processador substituto em 127.0.0.1:{0}, finder na porta {1}, {2} registros", porta, portaFinder, registros.Count);
            atende(equipamento, responde);
            return 0;
        }

        // Arquivo no formato de exportacao do DAP4FM: "endereco$valor$" por linha e "$" no fim.
        private static void leRegistros(string arquivo)
        {
            foreach (string linha in File.ReadAllText(arquivo).Split('\n'))
            {
                string[] campos = linha.Trim().Split('$');
                int endereco, valor;
                if (campos.Length >= 2 && int.TryParse(campos[0], out endereco) && int.TryParse(campos[1], out valor))
                    registros[endereco] = valor;
            }
        }

        private static void atende(UdpClient socket, Func<byte[], IPEndPoint, byte[]> resposta)
        {
            while (true)
            {
                IPEndPoint origem = null;
                byte[] pedido = socket.Receive(ref origem);
                byte[] pacote = resposta(pedido, origem);
                if (pacote != null)
                    socket.Send(pacote, pacote.Length, origem);
            }
        }

        private static byte[] respondeFinder(byte[] pedido, IPEndPoint origem)
        {
            if (pedido.Length < 3 || pedido[0] != 0xCD || pedido[1] != 0xAB || pedido[2] != 0x46)
                return null;
            Console.WriteLine("finder: pedido de {0}", origem);
            return Encoding.ASCII.GetBytes(string.Join("$", "127.0.0.1", porta, serial, versao, descricao) + "$");
        }

        private static byte[] responde(byte[] pedido, IPEndPoint origem)
        {
            List<byte> resposta = new List<byte> { pedido[0] };
            if (pedido.Length >= 3 && pedido[0] == 0xCD && pedido[1] == 0xAB && pedido[2] == 0x66)
            {
                Console.WriteLine("estado: 15 palavras");
                resposta[0] = 0x66;
                foreach (int palavra in status)
                    resposta.AddRange(BitConverter.GetBytes(palavra));
            }
            else if (pedido[0] == 0x01)
            {
                Console.WriteLine("leitura: {0} registros", registros.Count);
                foreach (KeyValuePair<int, int> registro in registros)
                {
                    resposta.AddRange(BitConverter.GetBytes(registro.Key));
                    resposta.AddRange(BitConverter.GetBytes(registro.Value));
                }
            }
            else if (pedido[0] == 0x02 && pedido.Length >= 8)
            {
                // Endereco de 16 bits sem sinal; valor de 16 bits estendido com o sinal
                int endereco = pedido[4] | (pedido[5] << 8);
                registros[endereco] = (short)(pedido[6] | (pedido[7] << 8));
                Console.WriteLine("escrita: registro {0} = {1}", endereco, registros[endereco]);
            }
            else if (pedido[0] == 0x03 && pedido.Length >= 2 && pedido[1] < 40)
            {
                int posicao = pedido[1];
                Console.WriteLine("nome do preset {0}: {1}", posicao, nomesPreset[posicao]);
                resposta.Add((byte)posicao);
                resposta.Add(tiposPreset[posicao]);
                resposta.AddRange(Encoding.ASCII.GetBytes(nomesPreset[posicao] ?? ""));
            }
            else if (pedido[0] == 0x04 && pedido.Length >= 5)
            {
                Console.WriteLine("medidores: {0} {1} {2} {3}", pedido[1], pedido[2], pedido[3], pedido[4]);
            }
            else
            {
                Console.WriteLine("pedido desconhecido: {0}", BitConverter.ToString(pedido));
                return null;
            }
            return resposta.ToArray();
        }
    }
}
