using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using PlanosNTWeb.Models;

namespace PlanosNTWeb.Services
{
    /// <summary>
    /// Traduz as tabelas retornadas pelas stored procedures <c>PP*PG</c> em um
    /// <see cref="ControladorData"/> tipado. Cada resultset vira zero ou mais
    /// registros; o resultset do controlador nunca vira mais de um. Colunas ausentes
    /// viram string <c>null</c>, inteiro <c>0</c> e booleano <c>false</c>. A planilha
    /// nunca depende de uma exceção aqui: o esquema de cada procedure varia entre bancos.
    /// </summary>
    public static class DataSetLoader
    {
        public const string ProcControladores = "PPSelControladoresPG";
        public const string ProcAneis = "PPSelAneisPG";
        public const string ProcGrupos = "PPSelGruposPG";
        public const string ProcEstagios = "PPSelEstagiosPG";
        public const string ProcEstagioGrupos = "PPSelEstagioGruposPG";
        public const string ProcPlanos = "PPSelPlanosPG";
        public const string ProcPlanoEstagio = "PPSelPlanoEstagioPG";
        public const string ProcEventos = "PPSelEventosPG";
        public const string ProcConflitoVerde = "PPSelConflitoVerdePG";
        public const string ProcParametros = "PPSelParametrosPG";
        public const string ProcEntreVerdesVT1 = "PPSelEntreVerdesVT1PG";
        public const string ProcEntreVerdesPT1 = "PPSelEntreVerdesPT1PG";

        /// <summary>Todas as procedures lidas pelo carregador.</summary>
        public static readonly IReadOnlyList<string> Procedures = new[]
        {
            ProcControladores, ProcAneis, ProcGrupos, ProcEstagios, ProcEstagioGrupos,
            ProcPlanos, ProcPlanoEstagio, ProcEventos, ProcConflitoVerde, ProcParametros,
            ProcEntreVerdesVT1, ProcEntreVerdesPT1
        };

        public static ControladorData Load(IDictionary<string, DataTable> tabelas, string controladorNome)
        {
            if (tabelas == null) throw new ArgumentNullException(nameof(tabelas));

            // A chave é o nome da procedure; comparação sem caixa (o banco varia).
            var idx = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);
            // Null tables are dropped, so Map treats them as absent and returns an empty list.
            // Keys differing only in case collapse, and the last one enumerated wins.
            foreach (var kvp in tabelas)
                if (kvp.Value != null) idx[kvp.Key] = kvp.Value;

            // controladorNome is not checked and may be null; it is copied as given.
            var d = new ControladorData { ControladorNome = controladorNome };

            // Primeiro registro do resultset, ou null.
            d.Controlador = Map(idx, ProcControladores, RowMappers.Controlador).FirstOrDefault();

            d.Aneis = Map(idx, ProcAneis, RowMappers.Anel);
            d.Grupos = Map(idx, ProcGrupos, RowMappers.Grupo);
            d.Estagios = Map(idx, ProcEstagios, RowMappers.Estagio);
            d.EstagioGrupos = Map(idx, ProcEstagioGrupos, RowMappers.EstagioGrupo);
            d.Planos = Map(idx, ProcPlanos, RowMappers.Plano);
            d.PlanoEstagios = Map(idx, ProcPlanoEstagio, RowMappers.PlanoEstagio);
            d.Eventos = Map(idx, ProcEventos, RowMappers.Evento);
            d.Conflitos = Map(idx, ProcConflitoVerde, RowMappers.ConflitoVerde);
            d.Parametros = Map(idx, ProcParametros, RowMappers.Parametro);
            // VT1 rows are appended before PT1 rows into the same list, so consumers see that
            // order; swapping these two lines reorders EntreVerdes.
            d.EntreVerdes.AddRange(Map(idx, ProcEntreVerdesVT1, RowMappers.EntreVerde));
            d.EntreVerdes.AddRange(Map(idx, ProcEntreVerdesPT1, RowMappers.EntreVerde));
            return d;
        }

        // Uma linha da tabela por registro, na ordem original, sem ignorar
        // nulo/vazio além do próprio mapper.
        private static List<T> Map<T>(Dictionary<string, DataTable> idx, string proc,
                                      System.Func<IRow, T> map)
        {
            var lista = new List<T>();
            // The null check is kept even though Load never stores null tables, so Map stays
            // correct if called with another index.
            if (!idx.TryGetValue(proc, out var tabela) || tabela == null) return lista;
            foreach (DataRow row in tabela.Rows)
                lista.Add(map(new DataRowRow(row)));
            return lista;
        }

        /// <summary>
        /// Adapta um <see cref="DataRow"/> à interface consumida pelos mappers:
        /// <c>DBNull</c>, coluna ausente e valor de tipo incompatível viram
        /// <c>null</c>/<c>0</c>/<c>false</c>/<c>null</c> no lugar certo de cada método de acesso.
        /// </summary>
        private sealed class DataRowRow : IRow
        {
            private readonly DataRow _row;
            private readonly DataColumnCollection _cols;

            /// <summary>
            /// Columns are cached per row wrapper; Tem looks columns up by name, so a rename in the
            /// procedure yields defaults, not errors.
            /// </summary>
            public DataRowRow(DataRow row) { _row = row; _cols = row.Table.Columns; }

            private bool Tem(string coluna, out object valor)
            {
                valor = null;
                if (!_cols.Contains(coluna)) return false;
                var v = _row[coluna];
                // DBNull is handled like a missing column, which lets every getter fall back to
                // its default through one path.
                if (v == null || v == DBNull.Value) return false;
                valor = v;
                return true;
            }

            public string GetString(string coluna)
            {
                // Empty text is folded into null, so callers cannot tell an empty column from a
                // missing or DBNull one.
                if (!Tem(coluna, out var v) || !(Convert.ToString(v, CultureInfo.InvariantCulture) is string s))
                    return null;
                return string.IsNullOrEmpty(s) ? null : s;
            }

            // Tolerante de propósito: texto não numérico cai no TryParse e, se
            // falhar, vira 0, para um banco fora do padrão não zerar o relatório inteiro.
            public int GetInt(string coluna)
            {
                if (!Tem(coluna, out var v)) return 0;
                try
                {
                    return Convert.ToInt32(v, CultureInfo.InvariantCulture);
                }
                catch
                {
                    // Convert.ToInt32 throws on non-numeric text and on overflow. The fallback
                    // only accepts plain integer text, so "12.5" or a value beyond Int32 range
                    // ends up as 0. A double such as 2.5 never reaches here; Convert rounds it to
                    // even, giving 2.
                    return int.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture),
                        NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : 0;
                }
            }

            public bool GetBool(string coluna)
            {
                if (!Tem(coluna, out var v)) return false;
                if (v is bool b) return b;
                var s = Convert.ToString(v, CultureInfo.InvariantCulture);
                // Only "true" in any case or exactly "1" counts as true. A decimal 1.0 formats as
                // "1.0" and yields false, as do "0", "yes" and "S".
                return string.Equals(s, bool.TrueString, StringComparison.OrdinalIgnoreCase)
                    || s == "1";
            }

            public DateTime? GetDate(string coluna)
            {
                if (!Tem(coluna, out var v)) return null;
                // A stored DateTime is returned unchanged, including its Kind. Text is parsed with
                // the invariant culture, and unparseable text gives null rather than an exception.
                if (v is DateTime d) return d;
                return DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture),
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var p) ? p : (DateTime?)null;
            }
        }
    }
}
