using System;
using System.Runtime.InteropServices;

namespace DAP4FM
{
    /// <summary>
    /// Sinalizadores compartilhados entre o Form1 e o EnviarPacote.
    /// </summary>
    internal static class Module1
    {
        public static bool bAguardaExportarPreset;  // exporta o preset quando a leitura chegar
        public static bool bFilterSetup;            // carregando o registro dos filtros de entrada
        public static bool bFlagAtualizaPreset;     // aguardando a resposta da leitura do preset
        public static byte bTipoPreset;             // 1 usuario, 2 fabrica
        public static int arquivosPresetEnvio;      // posicao do preset pedida agora
        public static int arquivosPresetEnvioFim;   // fim da lista de presets
        public static bool senhaOK;
        public static bool fc;
        public static bool ew;
        public static bool bAguardaResposta;        // escrita aguardando resposta do equipamento
        public static bool closeFlag;               // fechar o handle do dispositivo ao sair
        public static IntPtr ov;                    // handle do dispositivo

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);
    }
}
