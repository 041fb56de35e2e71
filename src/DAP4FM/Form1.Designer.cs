namespace DAP4FM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        protected System.Drawing.Bitmap bitAgcPisca;
        protected System.Drawing.Bitmap bitMultPisca;
        protected System.Drawing.Bitmap bitLimiterPisca;
        protected System.Drawing.Bitmap bitOutputPisca;
        protected System.Drawing.Bitmap bitTXPisca;
        protected System.Drawing.Bitmap bitInputClick;
        protected System.Drawing.Bitmap bitAgcClick;
        protected System.Drawing.Bitmap bitMultClick;
        protected System.Drawing.Bitmap bitLimiterClick;
        protected System.Drawing.Bitmap bitDensityClick;
        protected System.Drawing.Bitmap bitOutputClick;
        protected System.Drawing.Bitmap bitTXClick;
        protected System.Drawing.Bitmap bitInputNormal;
        protected System.Drawing.Bitmap bitAgcNormal;
        protected System.Drawing.Bitmap bitMultNormal;
        protected System.Drawing.Bitmap bitLimiterNormal;
        protected System.Drawing.Bitmap bitDensityNormal;
        protected System.Drawing.Bitmap bitOutputNormal;
        protected System.Drawing.Bitmap bitTXNormal;
        protected System.Drawing.Bitmap bitBlocoEntrada1;
        protected System.Drawing.Bitmap bitBlocoEntrada2;
        protected System.Drawing.Bitmap bitBlocoAgc1;
        protected System.Drawing.Bitmap bitBlocoAgc2;
        protected System.Drawing.Bitmap bitBlocoEnhancer1;
        protected System.Drawing.Bitmap bitBlocoEnhancer2;
        protected System.Drawing.Bitmap bitBlocoMult1;
        protected System.Drawing.Bitmap bitBlocoMult2;
        protected System.Drawing.Bitmap bitBlocoLimiter1;
        protected System.Drawing.Bitmap bitBlocoLimiter2;
        protected System.Drawing.Bitmap bitBlocoHF1;
        protected System.Drawing.Bitmap bitBlocoHF2;
        protected System.Drawing.Bitmap bitBlocoSaida3;
        protected System.Drawing.Bitmap bitBlocoSaida4;
        protected System.Drawing.Bitmap bitPrincipalInputsClick;
        protected System.Drawing.Bitmap bitPrincipalAgcClick;
        protected System.Drawing.Bitmap bitPrincipalEquClick;
        protected System.Drawing.Bitmap bitPrincipalMultClick;
        protected System.Drawing.Bitmap bitPrincipalLimClick;
        protected System.Drawing.Bitmap bitPrincipalDbcClick;
        protected System.Drawing.Bitmap bitPrincipalOutClick;
        protected System.Drawing.Bitmap bitPrincipalMpxClick;
        protected System.Drawing.Bitmap bitPrincipalInputsOn;
        protected System.Drawing.Bitmap bitPrincipalAgcOn;
        protected System.Drawing.Bitmap bitPrincipalEquOn;
        protected System.Drawing.Bitmap bitPrincipalMultOn;
        protected System.Drawing.Bitmap bitPrincipalLimOn;
        protected System.Drawing.Bitmap bitPrincipalDbcOn;
        protected System.Drawing.Bitmap bitPrincipalOutOn;
        protected System.Drawing.Bitmap bitPrincipalMpxOn;        
        protected System.Drawing.Bitmap bitPrincipalInput;
        protected System.Drawing.Bitmap bitPrincipalAgc;
        protected System.Drawing.Bitmap bitPrincipalEqu;
        protected System.Drawing.Bitmap bitPrincipalMult;
        protected System.Drawing.Bitmap bitPrincipalLim;
        protected System.Drawing.Bitmap bitPrincipalDbc;
        protected System.Drawing.Bitmap bitPrincipalOut;
        protected System.Drawing.Bitmap bitPrincipalMpx;

        private System.ComponentModel.IContainer components = null;

        private void jq() {
            bool programUnload = true;

            if (Module1.closeFlag == programUnload)
            {
                unsafe
                {
                    try
                    {
                        Module1.CloseHandle(Module1.ov);
                    }
                    catch (System.Exception ex)
                    {
                        System.Console.WriteLine(
                              "{0} Exception CloseHandle. ");
                        System.Console.WriteLine(ex.ToString());
                    }
                }
            }

            if (components != null)
            {
                components.Dispose();
            }
        }

        void setaValores()
        {
            System.Console.WriteLine(
                  "setaValores. ");
            bitInputClick = new System.Drawing.Bitmap("itens\\abas\\INPUT-CLICK.bmp");
            bitAgcClick = new System.Drawing.Bitmap("itens\\abas\\AGC-CLICK.bmp");
            bitMultClick = new System.Drawing.Bitmap("itens\\abas\\MULTIBAND-AGC-CLICK.bmp");
            bitLimiterClick = new System.Drawing.Bitmap("itens\\abas\\MULTIBAND-LIMITER-CLICK.bmp");
            bitDensityClick = new System.Drawing.Bitmap("itens\\abas\\HF_PROCESS-CLICK.bmp");
            bitOutputClick = new System.Drawing.Bitmap("itens\\abas\\OUTPUT-CLICK.bmp");
            bitTXClick = new System.Drawing.Bitmap("itens\\abas\\OUTPUT-TX-CLICK.bmp");
            
            bitInputNormal = new System.Drawing.Bitmap("itens\\abas\\INPUT.bmp");
            bitAgcNormal = new System.Drawing.Bitmap("itens\\abas\\AGC.bmp");
            bitMultNormal = new System.Drawing.Bitmap("itens\\abas\\MULTIBAND-AGC.bmp");
            bitLimiterNormal = new System.Drawing.Bitmap("itens\\abas\\MULTIBAND-LIMITER.bmp");
            bitDensityNormal = new System.Drawing.Bitmap("itens\\abas\\HF_PROCESS.bmp");
            bitOutputNormal = new System.Drawing.Bitmap("itens\\abas\\OUTPUT.bmp");
            bitTXNormal = new System.Drawing.Bitmap("itens\\abas\\OUTPUT-TX.bmp"); 
        
            bitAgcPisca = new System.Drawing.Bitmap("itens\\abas\\AGC-BYPASS.bmp");
            bitMultPisca = new System.Drawing.Bitmap("itens\\abas\\MULTIBAND-AGC-BYPASS.bmp");
            bitLimiterPisca = new System.Drawing.Bitmap("itens\\abas\\MULTIBAND-LIMITER-BYPASS.bmp");
            bitOutputPisca = new System.Drawing.Bitmap("itens\\abas\\OUTPUT-BYPASS.bmp");
            bitTXPisca = new System.Drawing.Bitmap("itens\\abas\\OUTPUT-TX-BYPASS.bmp");

            bitBlocoEntrada1 = new System.Drawing.Bitmap("itens\\chaves\\B1-1.bmp");
            bitBlocoEntrada2 = new System.Drawing.Bitmap("itens\\chaves\\B1-2.bmp");
            bitBlocoAgc1 = new System.Drawing.Bitmap("itens\\chaves\\B2-1.bmp");
            bitBlocoAgc2 = new System.Drawing.Bitmap("itens\\chaves\\B2-2.bmp");
            bitBlocoEnhancer1 = new System.Drawing.Bitmap("itens\\chaves\\B1-1.bmp");
            bitBlocoEnhancer2 = new System.Drawing.Bitmap("itens\\chaves\\B1-2.bmp");
            bitBlocoMult1 = new System.Drawing.Bitmap("itens\\chaves\\B2-1.bmp");
            bitBlocoMult2 = new System.Drawing.Bitmap("itens\\chaves\\B2-2.bmp");
            bitBlocoLimiter1 = new System.Drawing.Bitmap("itens\\chaves\\B2-1.bmp");
            bitBlocoLimiter2 = new System.Drawing.Bitmap("itens\\chaves\\B2-2.bmp");
            bitBlocoHF1 = new System.Drawing.Bitmap("itens\\chaves\\B2-1.bmp");
            bitBlocoHF2 = new System.Drawing.Bitmap("itens\\chaves\\B2-2.bmp");
            bitBlocoSaida3 = new System.Drawing.Bitmap("itens\\chaves\\B2-1.bmp");
            bitBlocoSaida4 = new System.Drawing.Bitmap("itens\\chaves\\B2-2.bmp");

            bitPrincipalInputsClick = new System.Drawing.Bitmap("itens\\principal\\INPUTS-CLICK.bmp");
            bitPrincipalAgcClick = new System.Drawing.Bitmap("itens\\principal\\AGC-CLICK.bmp");
            bitPrincipalEquClick = new System.Drawing.Bitmap("itens\\principal\\ENHANCER-CLICK.bmp");
            bitPrincipalMultClick = new System.Drawing.Bitmap("itens\\principal\\MULTIBAND-CLICK.bmp");
            bitPrincipalLimClick = new System.Drawing.Bitmap("itens\\principal\\LIMITER-CLICK.bmp");
            bitPrincipalDbcClick = new System.Drawing.Bitmap("itens\\principal\\DENSITY-CLICK.bmp");
            bitPrincipalOutClick = new System.Drawing.Bitmap("itens\\principal\\OUTPUTS-CLICK.bmp");
            bitPrincipalMpxClick = new System.Drawing.Bitmap("itens\\principal\\TX-CLICK.bmp");

            bitPrincipalInputsOn = new System.Drawing.Bitmap("itens\\principal\\INPUTS-ON.bmp");
            bitPrincipalAgcOn = new System.Drawing.Bitmap("itens\\principal\\AGC-ON.bmp");
            bitPrincipalEquOn = new System.Drawing.Bitmap("itens\\principal\\ENHANCER-ON.bmp");
            bitPrincipalMultOn = new System.Drawing.Bitmap("itens\\principal\\MULTIBAND-ON.bmp");
            bitPrincipalLimOn = new System.Drawing.Bitmap("itens\\principal\\LIMITER-ON.bmp");
            bitPrincipalDbcOn = new System.Drawing.Bitmap("itens\\principal\\DENSITY-ON.bmp");
            bitPrincipalOutOn = new System.Drawing.Bitmap("itens\\principal\\OUTPUTS-ON.bmp");
            bitPrincipalMpxOn = new System.Drawing.Bitmap("itens\\principal\\TX-ON.bmp");            
     
            bitPrincipalInput = new System.Drawing.Bitmap("itens\\principal\\INPUTS.bmp");
            bitPrincipalAgc = new System.Drawing.Bitmap("itens\\principal\\AGC.bmp");
            bitPrincipalEqu = new System.Drawing.Bitmap("itens\\principal\\ENHANCER.bmp");
            bitPrincipalMult = new System.Drawing.Bitmap("itens\\principal\\MULTIBAND.bmp");
            bitPrincipalLim = new System.Drawing.Bitmap("itens\\principal\\LIMITER.bmp");
            bitPrincipalDbc = new System.Drawing.Bitmap("itens\\principal\\DENSITY.bmp");
            bitPrincipalOut = new System.Drawing.Bitmap("itens\\principal\\OUTPUTS.bmp");
            bitPrincipalMpx = new System.Drawing.Bitmap("itens\\principal\\TX.bmp");
        }
    }
}
