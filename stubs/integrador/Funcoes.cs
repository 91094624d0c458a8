// Replaces the integrator's library Funcoes (log, answers and complement lookups) so that the plug-in builds and runs here.
using System;
using System.IO;
using nfsetipos;

namespace Funcoes
{
    public static class Log
    {
        public static void WriteLine(string linha)
        {
            lock (typeof(Log))
            {
                File.AppendAllText("integrador.log", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + linha + Environment.NewLine);
            }
        }
    }

    public static class Rotinas
    {
        public static string OperacaoNaoImplementada(string operacao)
        {
            return "<" + operacao + "Resposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno>" +
                   "<Codigo>E999</Codigo>" +
                   "<Mensagem>A operação " + operacao + " não está implementada para este município.</Mensagem>" +
                   "<Correcao>Utilize as operações disponíveis para este município.</Correcao>" +
                   "</MensagemRetorno></ListaMensagemRetorno></" + operacao + "Resposta>";
        }
    }

    public static class FunGenericas
    {
        public static string BuscaCampoComplementoRps(BeltaroEnviarLoteRpsEnvio envio, string campo, string numero, string serie, sbyte tipo)
        {
            if (envio.ComplementoRps == null)
                return "";
            foreach (tcComplementoRps complemento in envio.ComplementoRps)
            {
                if (complemento.IdentificacaoRps.Numero == numero && complemento.IdentificacaoRps.Serie == serie && complemento.IdentificacaoRps.Tipo == tipo)
                    return (string)typeof(tcComplementoRps).GetField(campo).GetValue(complemento) ?? "";
            }
            return "";
        }
    }
}
