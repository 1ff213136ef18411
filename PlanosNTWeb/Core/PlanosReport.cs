using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using PlanosNTWeb.Services;

namespace PlanosNTWeb.Core
{
    /// <summary>Opções do relatório.</summary>
    public sealed class OpcoesRelatorio
    {
        /// <summary>Pasta base onde estão a pasta do controlador e o template. Default: diretório atual.</summary>
        public string PastaBase { get; set; }

        /// <summary>Nome da pasta do controlador (e do arquivo XLSX de saída). Obrigatório.</summary>
        public string Controlador { get; set; } = "";

        /// <summary>
        /// Caminho do template. Se vazio, procura na pasta base o arquivo padrão (<c>ModeloPlanos.xlsx</c>, usado por todos os controladores).
        /// </summary>
        public string Template { get; set; }

        /// <summary>Caminho do XLSX de saída. Default: <c>&lt;PastaBase&gt;\output\&lt;Controlador&gt; - Programacao Semaforica.xlsx</c>.</summary>
        public string Saida { get; set; }
    }

    /// <summary>
    /// API pública do relatório. Aceita a pasta do controlador dentro da base (XMLs) ou um conjunto de tabelas em memória,
    /// junto com o XLSX de layout padrão, e gera o XLSX de saída.
    /// </summary>
    public static class PlanosReport
    {
        /// <summary>Nome fixo do arquivo de layout (template) — o mesmo para todos os controladores.</summary>
        public const string TemplatePadrao = "ModeloPlanos.xlsx";

        /// <summary>Gera o XLSX de um controlador com a passagem explícita de parâmetros; devolve o caminho do arquivo gerado.</summary>
        public static string GerarXlsx(string controlador, string pastaBase = null, string template = null, string saida = null)
        {
            return GerarXlsx(new OpcoesRelatorio
            {
                Controlador = controlador,
                PastaBase = pastaBase,
                Template = template,
                Saida = saida,
            });
        }

        /// <summary>Gera o XLSX de um controlador a partir do diretório base, do nome do controlador e do template padrão.</summary>
        public static string GerarXlsx(OpcoesRelatorio opcoes)
        {
            // Check opcoes before the later checks dereference it.
            if (opcoes == null)
                throw new ArgumentNullException(nameof(opcoes));
            if (string.IsNullOrWhiteSpace(opcoes.Controlador))
                throw new ArgumentException("Nome do controlador é obrigatório.", nameof(opcoes));

            // A blank base folder falls back to the process's working directory, so relative
            // results depend on where the host runs.
            var pastaBase = string.IsNullOrWhiteSpace(opcoes.PastaBase) ? Directory.GetCurrentDirectory() : opcoes.PastaBase;

            // The controller name is used unsanitized as a folder name here, unlike in
            // GerarXlsxDeDataSet.
            var pastaControlador = Path.Combine(pastaBase, opcoes.Controlador);
            if (!Directory.Exists(pastaControlador))
                throw new DirectoryNotFoundException("Pasta do controlador não encontrada: " + pastaControlador);

            // An explicit template path wins and is used as given; otherwise it is searched for in
            // the base folder.
            var template = string.IsNullOrWhiteSpace(opcoes.Template) ? LocalizarTemplate(pastaBase) : opcoes.Template;
            // An empty result from LocalizarTemplate means no .xlsx was found.
            if (string.IsNullOrEmpty(template) || !File.Exists(template))
                throw new FileNotFoundException("Template de layout (.xlsx) não encontrado: " + template);

            // The default output goes under "output" in the base folder; this method does not
            // create that folder.
            var saida = string.IsNullOrWhiteSpace(opcoes.Saida)
                ? Path.Combine(pastaBase, "output", opcoes.Controlador + " - Programacao Semaforica.xlsx")
                : opcoes.Saida;

            // Data is loaded only after every path check passes, so a bad path fails before any
            // XML is read.
            var dados = XmlLoader.Load(pastaControlador, opcoes.Controlador);
            new ReportGenerator().Generate(dados, template, saida);
            return saida;
        }

        /// <summary>
        /// Lista dos procedures de consulta que a camada de dados deve satisfazer. Cada result-set corresponde
        /// à tabela respectiva indicada em <see cref="DataSetLoader"/>.
        /// </summary>
        public static IReadOnlyList<string> ProceduresNecessarias
        {
            get { return DataSetLoader.Procedures; }
        }

        /// <summary>
        /// Gera o XLSX a partir de um conjunto de tabelas em memória, sem arquivo XML de entrada.
        /// <paramref name="tabelas"/> mapeia cada procedure de <see cref="ProceduresNecessarias"/> ao seu
        /// <see cref="DataTable"/>. Equivalente a <see cref="GerarXlsx(OpcoesRelatorio)"/>.
        /// </summary>
        public static string GerarXlsxDeDataSet(string nomeControlador, IDictionary<string, DataTable> tabelas,
            string template = null, string saida = null, string pastaTemplate = null)
        {
            if (string.IsNullOrWhiteSpace(nomeControlador))
                throw new ArgumentException("Nome do controlador é obrigatório.", nameof(nomeControlador));
            if (tabelas == null)
                throw new ArgumentNullException(nameof(tabelas));

            // Here the folder serves only the template lookup and the default output path; there
            // is no controller folder.
            var pastaBase = string.IsNullOrWhiteSpace(pastaTemplate) ? Directory.GetCurrentDirectory() : pastaTemplate;

            var tpl = string.IsNullOrWhiteSpace(template) ? LocalizarTemplate(pastaBase) : template;
            if (string.IsNullOrEmpty(tpl) || !File.Exists(tpl))
                throw new FileNotFoundException("Template de layout (.xlsx) não encontrado: " + tpl);

            // Only the file name is sanitized; the loader still gets the original name.
            var nomeArquivoSeguro = NomeArquivoSeguro(nomeControlador);
            var destino = string.IsNullOrWhiteSpace(saida)
                ? Path.Combine(pastaBase, "output", nomeArquivoSeguro + " - Programacao Semaforica.xlsx")
                : saida;

            var dados = DataSetLoader.Load(tabelas, nomeControlador);
            new ReportGenerator().Generate(dados, tpl, destino);
            return destino;
        }

        /// <summary>Devolve o <see cref="Models.ControladorData"/> do controlador a partir do DataSet, sem gerar o XLSX (diagnóstico).</summary>
        public static Models.ControladorData CarregarDadosDeDataSet(string nomeControlador, IDictionary<string, DataTable> tabelas)
        {
            if (string.IsNullOrWhiteSpace(nomeControlador))
                throw new ArgumentException("Nome do controlador é obrigatório.", nameof(nomeControlador));
            if (tabelas == null)
                throw new ArgumentNullException(nameof(tabelas));
            return DataSetLoader.Load(tabelas, nomeControlador);
        }

        /// <summary>Higieniza o nome do controlador para uso como nome de arquivo (troca caracteres inválidos por '-').</summary>
        private static string NomeArquivoSeguro(string nome)
        {
            var invalidos = Path.GetInvalidFileNameChars();
            // Each invalid character becomes '-', one for one, so the length is kept; e.g. "A/B:1"
            // becomes "A-B-1".
            var limpo = new string(nome.Select(c => invalidos.Contains(c) ? '-' : c).ToArray());
            // The trim runs after replacement, so surrounding spaces go but dashes that replaced
            // characters stay.
            return limpo.Trim();
        }

        /// <summary>Devolve o <see cref="Models.ControladorData"/> do controlador informado, sem gerar o XLSX (útil para diagnóstico).</summary>
        public static Models.ControladorData CarregarDados(string controlador, string pastaBase = null)
        {
            if (string.IsNullOrWhiteSpace(controlador))
                throw new ArgumentException("Nome do controlador é obrigatório.", nameof(controlador));

            var pastaBaseEfetiva = string.IsNullOrWhiteSpace(pastaBase) ? Directory.GetCurrentDirectory() : pastaBase;
            var pastaControlador = Path.Combine(pastaBaseEfetiva, controlador);
            if (!Directory.Exists(pastaControlador))
                throw new DirectoryNotFoundException("Pasta do controlador não encontrada: " + pastaControlador);
            return XmlLoader.Load(pastaControlador, controlador);
        }

        public static string LocalizarTemplate(string pastaBase)
        {
            // Names starting "~$" are lock files that Excel leaves beside open workbooks and are
            // skipped.
            var arquivos = Directory.EnumerateFiles(pastaBase, "*.xlsx", SearchOption.TopDirectoryOnly)
                .Where(f => !Path.GetFileName(f).StartsWith("~$"))
                .ToList();
            // Preference order: the fixed template name; then any .xlsx without "Programacao
            // Semaforica" in its name, so generated outputs are not picked; then any .xlsx; else
            // "". Enumeration order is not sorted, so the fallbacks may differ between machines.
            return arquivos.FirstOrDefault(f => string.Equals(Path.GetFileName(f), TemplatePadrao, StringComparison.OrdinalIgnoreCase))
                ?? arquivos.FirstOrDefault(f => Path.GetFileName(f).IndexOf("Programacao Semaforica", StringComparison.OrdinalIgnoreCase) < 0)
                ?? arquivos.FirstOrDefault()
                ?? "";
        }
    }
}
