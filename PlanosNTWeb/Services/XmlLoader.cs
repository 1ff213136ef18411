/*
 * Builds a ControladorData from a folder of XML files, one file per query result, each holding
 * repeated Table elements whose child elements are the columns. Load calls ReadTables once per
 * file with the matching RowMappers method. ReadTables wraps each Table element in an XmlRow,
 * which supplies the lenient conversions the mappers rely on. A missing file gives an empty list
 * rather than an error, while a malformed file throws from XDocument.Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PlanosNTWeb.Models;

namespace PlanosNTWeb.Services
{
    /// <summary>
    /// Carrega o XML reproduzido com o schema do ADO.NET (<c>&lt;Tabela&gt;&lt;Table&gt;&lt;Coluna&gt;…</c>), que é o
    /// formato da base usada pelo gerador. Os nomes de coluna e as conversões espelham o resultado
    /// dos procedures de consulta.
    /// </summary>
    public static class XmlLoader
    {
        public static ControladorData Load(string pastaControlador, string controladorNome)
        {
            var d = new ControladorData { ControladorNome = controladorNome };

            // FirstOrDefault keeps only the first controller row and gives null when the file is
            // missing or has no rows.
            d.Controlador = ReadTables(pastaControlador, "PPSelControladoresPG.xml", RowMappers.Controlador).FirstOrDefault();
            d.Aneis = ReadTables(pastaControlador, "PPSelAneisPG.xml", RowMappers.Anel);
            d.Grupos = ReadTables(pastaControlador, "PPSelGruposPG.xml", RowMappers.Grupo);
            d.Estagios = ReadTables(pastaControlador, "PPSelEstagiosPG.xml", RowMappers.Estagio);
            d.EstagioGrupos = ReadTables(pastaControlador, "PPSelEstagioGruposPG.xml", RowMappers.EstagioGrupo);
            d.Planos = ReadTables(pastaControlador, "PPSelPlanosPG.xml", RowMappers.Plano);
            d.PlanoEstagios = ReadTables(pastaControlador, "PPSelPlanoEstagioPG.xml", RowMappers.PlanoEstagio);
            d.Eventos = ReadTables(pastaControlador, "PPSelEventosPG.xml", RowMappers.Evento);
            d.Conflitos = ReadTables(pastaControlador, "PPSelConflitoVerdePG.xml", RowMappers.ConflitoVerde);
            d.Parametros = ReadTables(pastaControlador, "PPSelParametrosPG.xml", RowMappers.Parametro);

            // Entre-verdes: dois procedures (TipoGrupo = VT1 e PT1), agregados nessa ordem.
            d.EntreVerdes.AddRange(ReadTables(pastaControlador, "PPSelEntreVerdesVT1PG.xml", RowMappers.EntreVerde));
            // Appended after the VT1 rows, so EntreVerdes lists VT1 first; both calls add to the
            // list ControladorData initializes.
            d.EntreVerdes.AddRange(ReadTables(pastaControlador, "PPSelEntreVerdesPT1PG.xml", RowMappers.EntreVerde));

            return d;
        }

        private static List<T> ReadTables<T>(string pasta, string arquivo, Func<IRow, T> map)
        {
            var caminho = Path.Combine(pasta, arquivo);
            var lista = new List<T>();
            if (!File.Exists(caminho)) return lista;

            var doc = XDocument.Load(caminho);
            var root = doc.Root;
            if (root == null) return lista;

            // Only direct children whose local name is Table become rows; namespace prefixes are
            // ignored, and other siblings, such as an inline schema, are skipped.
            foreach (var t in root.Elements().Where(e => e.Name.LocalName == "Table"))
                lista.Add(map(new XmlRow(t)));

            return lista;
        }

        /// <summary>Linha de leitura sobre um elemento <c>&lt;Table&gt;</c>(schema ADO.NET).</summary>
        private sealed class XmlRow : IRow
        {
            private readonly XElement _t;

            public XmlRow(XElement t) { _t = t; }

            /// <summary>
            /// Coluna como string: ausente ou vazia → null (o vazio nunca se propaga como "").
            /// </summary>
            public string GetString(string coluna)
            {
                // Lookup is by exact, case-sensitive local name; if a column element repeats, the
                // first one wins.
                var el = _t.Elements().FirstOrDefault(e => e.Name.LocalName == coluna);
                if (el == null) return null;
                var v = el.Value;
                return string.IsNullOrEmpty(v) ? null : v;
            }

            public int GetInt(string coluna)
            {
                // NumberStyles.Integer allows a leading sign and surrounding whitespace, so " 7 "
                // gives 7 and "-3" gives -3, while "4.5", the overflowing "3000000000" and null
                // all give 0.
                return int.TryParse(GetString(coluna), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;
            }

            public bool GetBool(string coluna)
            {
                var v = GetString(coluna);
                // v may be null here; both checks then fail and the result is false.
                return string.Equals(v, "true", StringComparison.OrdinalIgnoreCase) || v == "1";
            }

            public DateTime? GetDate(string coluna)
            {
                // TryParse on a null string returns false, so a missing column yields null without
                // an exception.
                return DateTime.TryParse(GetString(coluna), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
                    ? d
                    : (DateTime?)null;
            }
        }
    }
}
