/*
 * Fills a copy of a spreadsheet template with the contents of a ControladorData and saves it to a
 * new path. Generate loads the template into memory, opens one sheet and runs five fill steps:
 * header, event schedule, stage-by-phase matrix, plan blocks and conflict list. Each step writes
 * into fixed cell ranges and clears the unused cells of its range, so template contents do not
 * linger in empty slots. The matrix columns, phase labels and conflict lookup all order groups by
 * IDComponente with ordinal comparison, so the nth group gets the same column and the same label
 * number in every step.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using PlanosNTWeb.Models;

namespace PlanosNTWeb.Services
{
    public sealed class ReportGenerator
    {
        private const string SheetName = "D401";

        /// <summary>
        /// Row layout of one band of four plan blocks: title row, header row, first of eight data
        /// rows, and the row holding the stage sequence string.
        /// </summary>
        private readonly struct BandaInfo
        {
            public BandaInfo(int linhaTitulo, int linhaHeader, int linhaDadoInicial, int linhaSeq)
            {
                LinhaTitulo = linhaTitulo;
                LinhaHeader = linhaHeader;
                LinhaDadoInicial = linhaDadoInicial;
                LinhaSeq = linhaSeq;
            }

            public int LinhaTitulo { get; }
            public int LinhaHeader { get; }
            public int LinhaDadoInicial { get; }
            public int LinhaSeq { get; }
        }

        /// <summary>
        /// Thirteen matrix columns, V through AH; column index c stands for the c-th group in
        /// ordinal IDComponente order.
        /// </summary>
        private static readonly string[] FaseCols =
            { "V","W","X","Y","Z","AA","AB","AC","AD","AE","AF","AG","AH" };

        /// <summary>
        /// Block index 0 to 3 picks the same position from each of these arrays, so block 2 uses
        /// columns M, N, O, P and Q for its five fields.
        /// </summary>
        private static readonly string[] BlocoColsEst = { "A", "G", "M", "S" };
        private static readonly string[] BlocoColsVD  = { "B", "H", "N", "T" };
        private static readonly string[] BlocoColsAA  = { "C", "I", "O", "U" };
        private static readonly string[] BlocoColsAM  = { "D", "J", "P", "V" };
        private static readonly string[] BlocoColsVE  = { "E", "K", "Q", "W" };

        public void Generate(ControladorData data, string templatePath, string outputPath)
        {
            // The workbook is loaded from this memory copy, so saving never writes to the template
            // file; FileShare.ReadWrite lets the read succeed while another process has the
            // template open for writing.
            using (var buffer = new MemoryStream())
            {
                using (var src = new FileStream(templatePath,
                    FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    src.CopyTo(buffer);
                }
                // CopyTo leaves the position at the end of the buffer; without this reset the
                // workbook load would start reading at the end.
                buffer.Position = 0;

                using (var wb = new XLWorkbook(buffer))
                {
                    var ws = wb.Worksheet(SheetName);

                    PreencherCabecalho (ws, data);
                    PreencherHorarios  (ws, data);
                    PreencherMatrizFaseEstagio(ws, data);
                    PreencherTabelasPlanos(ws, data);
                    PreencherConflitos (ws, data);

                    // A bare file name gives an empty directory, so nothing is created and the
                    // file is saved relative to the current directory.
                    var dir = Path.GetDirectoryName(outputPath);
                    if (!string.IsNullOrEmpty(dir))
                        Directory.CreateDirectory(dir);

                    wb.SaveAs(outputPath);
                }
            }
        }

        // -------- Cabecalho ------------------------------------------------

        private static void PreencherCabecalho(IXLWorksheet ws, ControladorData data)
        {
            var ctrl = data.Controlador;
            // Location falls back from the controller to the first ring, then to an empty string,
            // which the title-case helper returns unchanged.
            var localizacao = ctrl?.Localizacao ?? data.Aneis.FirstOrDefault()?.Localizacao ?? "";
            var intersecaoTitle = ToTitleCaseInterseccao(localizacao);
            ws.Cell("A5").Value = intersecaoTitle;

            // An explicit ControladorNome wins unless it is null, empty or whitespace.
            var nomeControlador = string.IsNullOrWhiteSpace(data.ControladorNome)
                ? ctrl?.NomControlador ?? ""
                : data.ControladorNome;
            ws.Cell("V5").Value = nomeControlador;

            // Written as text from the local clock; the "/" in the format is replaced by the
            // current culture's date separator.
            ws.Cell("AE5").Value = DateTime.Now.ToString("dd/MM/yyyy");
        }

        // -------- Horarios -------------------------------------------------

        private static void PreencherHorarios(IXLWorksheet ws, ControladorData data)
        {
            // Unparseable start times become zero and so sort first; rows 11 to 25 give fifteen
            // slots and later events are dropped.
            var eventos = data.Eventos.OrderBy(e => ParseHora(e.HorInicio)).ToList();
            int row = 11;
            foreach (var ev in eventos)
            {
                if (row > 25) break;
                var (hh, mm, ss) = ParseHoraTupla(ev.HorInicio);
                ws.Cell($"Y{row}").Value = NumeroPlano(ev.IDPlano);
                ws.Cell($"AA{row}").Value = FormatarDiaSemana(ev.DiaSemana);
                ws.Cell($"AC{row}").Value = hh;
                ws.Cell($"AE{row}").Value = mm;
                ws.Cell($"AG{row}").Value = ss;
                row++;
            }

            // Clears the rows after the last event, including column Z, which this method never
            // writes.
            for (int r = row; r <= 25; r++)
            {
                foreach (var col in new[] { "Y", "Z", "AA", "AC", "AE", "AG" })
                    ws.Cell($"{col}{r}").Clear(XLClearOptions.Contents);
            }
        }

        // -------- Matriz Fase x Estagio ------------------------------------

        private static void PreencherMatrizFaseEstagio(IXLWorksheet ws, ControladorData data)
        {
            // Ordinal order sorts "E10" before "E2"; rows 29 to 36 give eight stage rows and
            // further stages are left out.
            var estSorted = data.Estagios
                .OrderBy(e => e.IDEstagio, StringComparer.Ordinal)
                .ToList();

            var codGruposFase = data.Grupos
                .OrderBy(g => g.IDComponente, StringComparer.Ordinal)
                .Select(g => g.CodGrupo)
                .ToList();

            // Set of (stage, group) pairs for fast membership tests; duplicate links collapse into
            // one.
            var pares = new HashSet<(int, int)>(
                data.EstagioGrupos.Select(eg => (eg.CodEstagio, eg.CodGrupo)));

            int row = 29;
            foreach (var est in estSorted)
            {
                if (row > 36) break;
                // Only as many phase columns as there are groups are marked, at most thirteen.
                // Columns past the group count are cleared, and groups beyond
                // thirteen are dropped.
                for (int c = 0; c < FaseCols.Length; c++)
                {
                    var col = FaseCols[c];
                    var marca = c < codGruposFase.Count
                        && pares.Contains((est.CodEstagio, codGruposFase[c]));
                    var cell = ws.Cell($"{col}{row}");
                    if (marca) cell.Value = "X";
                    else cell.Clear(XLClearOptions.Contents);
                }
                row++;
            }

            for (int r = row; r <= 36; r++)
                foreach (var col in FaseCols)
                    ws.Cell($"{col}{r}").Clear(XLClearOptions.Contents);
        }

        // -------- Tabelas dos planos ---------------------------------------

        private void PreencherTabelasPlanos(IXLWorksheet ws, ControladorData data)
        {
            // Only plans with at least one stage entry get a block, in ordinal IDPlano order; two
            // bands of four give eight blocks, so plans beyond the eighth are not written.
            var planosComEstagios = data.Planos
                .Where(p => data.PlanoEstagios.Any(pe => pe.CodPlano == p.CodPlano))
                .OrderBy(p => p.IDPlano, StringComparer.Ordinal)
                .ToList();

            var bandas = new[]
            {
                new BandaInfo(46, 47, 48, 56),
                new BandaInfo(58, 59, 60, 68)
            };

            // Runs 0 to 7 across both bands: band one holds slots 0 to 3 and band two slots 4 to
            // 7.
            int slotGlobal = 0;
            foreach (var banda in bandas)
            {
                for (int bloco = 0; bloco < 4; bloco++)
                {
                    Plano plano = slotGlobal < planosComEstagios.Count ? planosComEstagios[slotGlobal] : null;
                    PreencherBlocoPlano(ws, data, banda, bloco, slotGlobal, plano);
                    slotGlobal++;
                }
            }
        }

        private void PreencherBlocoPlano(
            IXLWorksheet ws,
            ControladorData data,
            BandaInfo banda,
            int bloco,
            int slotGlobal,
            Plano plano)
        {
            var colEst = BlocoColsEst[bloco];
            var colVD = BlocoColsVD[bloco];
            var colAA = BlocoColsAA[bloco];
            var colAM = BlocoColsAM[bloco];
            var colVE = BlocoColsVE[bloco];

            // A slot without a plan still gets a title from its position, e.g. slot 5 shows "PL
            // 6"; a plan's number comes from the digits of its IDPlano.
            var numPlano = plano != null ? NumeroPlano(plano.IDPlano) : slotGlobal + 1;
            ws.Cell($"{colEst}{banda.LinhaTitulo}").Value = $"PL {numPlano}";

            if (plano == null)
            {
                ws.Cell($"{colAA}{banda.LinhaTitulo}").Clear(XLClearOptions.Contents);
                ws.Cell($"{colAM}{banda.LinhaTitulo}").Clear(XLClearOptions.Contents);
                ws.Cell($"{colVE}{banda.LinhaTitulo}").Clear(XLClearOptions.Contents);
                ws.Cell($"{colVD}{banda.LinhaSeq}").Clear(XLClearOptions.Contents);
                for (int slot = 0; slot < 8; slot++)
                {
                    int row = banda.LinhaDadoInicial + slot;
                    ws.Cell($"{colVD}{row}").Clear(XLClearOptions.Contents);
                    ws.Cell($"{colAA}{row}").Clear(XLClearOptions.Contents);
                    ws.Cell($"{colAM}{row}").Clear(XLClearOptions.Contents);
                    ws.Cell($"{colVE}{row}").Clear(XLClearOptions.Contents);
                }
                return;
            }

            // Title row of a filled block: offset in the AA column, "C" plus the plan number in
            // AM, and the cycle in VE.
            ws.Cell($"{colAA}{banda.LinhaTitulo}").Value = plano.NumDefasagem;
            ws.Cell($"{colAM}{banda.LinhaTitulo}").Value = $"C{numPlano}";

            // Entries ordered by NumSeq; only the first eight fill data rows, but all of them
            // appear in the sequence string.
            var psLista = data.PlanoEstagios
                .Where(pe => pe.CodPlano == plano.CodPlano)
                .OrderBy(pe => pe.NumSeq)
                .ToList();

            for (int slot = 0; slot < 8; slot++)
            {
                int row = banda.LinhaDadoInicial + slot;
                if (slot < psLista.Count)
                {
                    var atual = psLista[slot];
                    // The next stage wraps round, so the last entry pairs with the first; e.g.
                    // with three entries slot 2 pairs with slot 0. Count is at least one here, so
                    // the modulo is defined.
                    var proximo = psLista[(slot + 1) % psLista.Count];
                    // TempoETV of the current entry serves as amber when no intergreen row exists
                    // for this stage pair.
                    var entreVerde = EntreVerdeDaTransicao(data, atual.CodEstagio, proximo.CodEstagio, atual.TempoETV);
                    ws.Cell($"{colVD}{row}").Value = atual.TempoVD;
                    ws.Cell($"{colAM}{row}").Value = entreVerde.amarelo;
                    ws.Cell($"{colVE}{row}").Value = entreVerde.vermelho;
                    ws.Cell($"{colAA}{row}").Value = 0;
                }
                else
                {
                    ws.Cell($"{colVD}{row}").Clear(XLClearOptions.Contents);
                    ws.Cell($"{colAA}{row}").Clear(XLClearOptions.Contents);
                    ws.Cell($"{colAM}{row}").Clear(XLClearOptions.Contents);
                    ws.Cell($"{colVE}{row}").Clear(XLClearOptions.Contents);
                }
            }

            ws.Cell($"{colVE}{banda.LinhaTitulo}").Value = plano.NumCiclo;

            // Digits of each stage id joined in NumSeq order, e.g. E1, E3, E2 gives "1-3-2".
            var seq = string.Join("-", psLista.Select(e => NumeroEstagio(e.IDEstagio)));
            ws.Cell($"{colVD}{banda.LinhaSeq}").Value = seq;
        }

        // -------- Conflitos (FASES GV + GF) --------------------------------

        private static void PreencherConflitos(IXLWorksheet ws, ControladorData data)
        {
            // Each conflict row names its target group by GFXX; a true flag at index i names group
            // "GF" plus the two-digit number i + 1, e.g. index 0 gives GF01 and index 11 gives
            // GF12. Names match without regard to case.
            var faseLabels = ConstruirFaseLabels(data);

            var grupos = data.Grupos.OrderBy(g => g.IDComponente, StringComparer.Ordinal).ToList();
            var conflitosPorGrupo = new Dictionary<int, List<string>>();

            foreach (var linha in data.Conflitos)
            {
                var grupoAlvo = grupos.FirstOrDefault(g =>
                    string.Equals(g.IDComponente, linha.GFXX, StringComparison.OrdinalIgnoreCase));
                // Rows whose GFXX matches no group are skipped, as are flags naming no group.
                if (grupoAlvo == null) continue;

                var conflitos = new List<string>();
                for (int i = 0; i < linha.Conflitos.Length; i++)
                {
                    if (!linha.Conflitos[i]) continue;

                    var idCol = $"GF{(i + 1):D2}";
                    var gf = grupos.FirstOrDefault(g =>
                        string.Equals(g.IDComponente, idCol, StringComparison.OrdinalIgnoreCase));
                    if (gf == null) continue;

                    if (faseLabels.TryGetValue(gf.CodGrupo, out var label))
                        conflitos.Add(label);
                }

                // Only rows with at least one conflict are kept; a later row for the same group
                // replaces an earlier one.
                if (conflitos.Count > 0)
                    conflitosPorGrupo[grupoAlvo.CodGrupo] = conflitos;
            }

            // Only GV groups that have conflicts are listed, in ordinal IDComponente order.
            var fasesComConflito = grupos
                .Where(g => string.Equals(g.DomTipo, "GV", StringComparison.OrdinalIgnoreCase))
                .Where(g => conflitosPorGrupo.ContainsKey(g.CodGrupo))
                .ToList();

            // Seven output slots: four in columns Y and AA, rows 48 to 51, and three in AD and AF,
            // rows 48 to 50; groups beyond the seventh are dropped.
            var blocos = new List<(string faseCol, string conflCol, int row)>
            {
                ("Y", "AA", 48), ("Y", "AA", 49), ("Y", "AA", 50), ("Y", "AA", 51),
                ("AD", "AF", 48), ("AD", "AF", 49), ("AD", "AF", 50)
            };

            // Every slot is cleared first, so slots left unused stay empty.
            foreach (var b in blocos)
            {
                ws.Cell($"{b.faseCol}{b.row}").Clear(XLClearOptions.Contents);
                ws.Cell($"{b.conflCol}{b.row}").Clear(XLClearOptions.Contents);
            }

            for (int i = 0; i < fasesComConflito.Count && i < blocos.Count; i++)
            {
                var grupo = fasesComConflito[i];
                var bloco = blocos[i];
                ws.Cell($"{bloco.faseCol}{bloco.row}").Value = faseLabels[grupo.CodGrupo];
                ws.Cell($"{bloco.conflCol}{bloco.row}").Value =
                    string.Join("-", conflitosPorGrupo[grupo.CodGrupo]);
            }
        }

        /// <summary>
        /// Label is "P" for GP groups and "S" for all others, followed by the 1-based position
        /// among all groups, not per prefix; e.g. sorted types GV, GP, GV give S1, P2, S3. A
        /// repeated CodGrupo keeps the later label.
        /// </summary>
        private static Dictionary<int, string> ConstruirFaseLabels(ControladorData data)
        {
            var grupos = data.Grupos.OrderBy(g => g.IDComponente, StringComparer.Ordinal).ToList();
            var labels = new Dictionary<int, string>();
            for (int i = 0; i < grupos.Count; i++)
            {
                var grupo = grupos[i];
                string prefixo = string.Equals(grupo.DomTipo, "GP", StringComparison.OrdinalIgnoreCase)
                    ? "P"
                    : "S";
                labels[grupo.CodGrupo] = $"{prefixo}{i + 1}";
            }
            return labels;
        }

        /// <summary>
        /// With several matching rows, amber and red are each the maximum on their own and may come
        /// from different rows; with none, amber is the fallback and red is 0.
        /// </summary>
        private static (int amarelo, int vermelho) EntreVerdeDaTransicao(
            ControladorData data, int estagioO, int estagioD, int fallbackAmarelo)
        {
            var linhas = data.EntreVerdes
                .Where(ev => ev.CodEstagioO == estagioO && ev.CodEstagioD == estagioD)
                .ToList();

            if (linhas.Count == 0)
                return (fallbackAmarelo, 0);

            var amarelo = linhas.Max(ev => ev.TAmarelo);
            var vermelho = linhas.Max(ev => ev.TVermelhoL);

            return (amarelo, vermelho);
        }

        // -------- Helpers --------------------------------------------------

        private static string ToTitleCaseInterseccao(string localizacao)
        {
            if (string.IsNullOrWhiteSpace(localizacao)) return "";
            var partes = localizacao.Split(new[] { " X " }, StringSplitOptions.None)
                                    .Select(p => p.Trim());
            var cultura = CultureInfo.GetCultureInfo("pt-BR");
            var ti = cultura.TextInfo;
            var titled = partes.Select(p => ti.ToTitleCase(p.ToLower(cultura)));
            return string.Join(" / ", titled);
        }

        /// <summary>
        /// All digits are joined wherever they occur, e.g. "P1A2" gives 12; no digits, or a number
        /// too large for int, gives 0.
        /// </summary>
        private static int NumeroPlano(string idPlano)
        {
            if (string.IsNullOrEmpty(idPlano)) return 0;
            var digits = new string(idPlano.Where(char.IsDigit).ToArray());
            return int.TryParse(digits, out var n) ? n : 0;
        }

        /// <summary>
        /// Same digit rules as NumeroPlano, applied to stage ids.
        /// </summary>
        private static int NumeroEstagio(string idEstagio)
        {
            if (string.IsNullOrEmpty(idEstagio)) return 0;
            var digits = new string(idEstagio.Where(char.IsDigit).ToArray());
            return int.TryParse(digits, out var n) ? n : 0;
        }

        /// <summary>
        /// Parsed with the current culture; any failure yields zero, which shows as 0, 0, 0 in the
        /// schedule.
        /// </summary>
        private static TimeSpan ParseHora(string hhmmss)
        {
            return TimeSpan.TryParse(hhmmss, out var t) ? t : TimeSpan.Zero;
        }

        private static (int hh, int mm, int ss) ParseHoraTupla(string hhmmss)
        {
            var t = ParseHora(hhmmss);
            return (t.Hours, t.Minutes, t.Seconds);
        }

        /// <summary>
        /// Each character other than '_' or a space marks a day numbered from 1 by position; e.g.
        /// "_23456_" gives days 2 to 6 and "1_3" gives days 1 and 3.
        /// </summary>
        private static string FormatarDiaSemana(string diaSemana)
        {
            if (string.IsNullOrEmpty(diaSemana)) return "";
            var dias = new List<int>();
            for (int i = 0; i < diaSemana.Length; i++)
            {
                if (diaSemana[i] != '_' && diaSemana[i] != ' ')
                    dias.Add(i + 1);
            }
            if (dias.Count == 0) return "";

            // Compares each day with the next; for a single day the pairs are empty and All is
            // true, so the count check keeps one day from printing as a range.
            var contiguous = dias.Zip(dias.Skip(1), (a, b) => b - a == 1).All(x => x);
            if (contiguous && dias.Count > 1)
                return $"{dias.First()}-{dias.Last()}";

            // Gaps or a single day give a comma list, e.g. "1,3" or "4".
            return string.Join(",", dias);
        }
    }
}
