/*
 * Plain row classes plus the ControladorData aggregate that XmlLoader fills. Every row class
 * except HistoricoItem has a matching RowMappers method, which reads its columns by name through
 * IRow. When the rows come from XmlLoader, missing or unparseable values arrive as null strings,
 * zero ints, false bools and null dates, so a property holding its default may mean the column was
 * absent. Apart from the preallocated ConflitoVerde array, the classes hold no logic or
 * validation.
 */
using System;
using System.Collections.Generic;

namespace PlanosNTWeb.Models
{
    /// <summary>Linha de {@code PPSelControladoresPG}.</summary>
    public sealed class Controlador
    {
        public int CodControlador { get; set; }
        public string NomControlador { get; set; }
        /// <summary>
        /// Null when the source text is missing or fails invariant-culture parsing in XmlRow; a bad
        /// value never raises an error.
        /// </summary>
        public DateTime? DatCriacao { get; set; }
        public string Localizacao { get; set; }
        /// <summary>
        /// Latitude and longitude are kept as raw text with no numeric parsing, so the source value
        /// passes through unchanged.
        /// </summary>
        public string NumLatitude { get; set; }
        public string NumLogitude { get; set; }
        public string ModControlador { get; set; }
        public string FirmwareControlador { get; set; }
        public string NumPortaCentral { get; set; }
    }

    /// <summary>Linha de {@code PPSelAneisPG}.</summary>
    public sealed class Anel
    {
        public int CodAnel { get; set; }
        public int CodControlador { get; set; }
        public string IDAnel { get; set; }
        public string Localizacao { get; set; }
        public string NomControlador { get; set; }
    }

    /// <summary>Linha de {@code PPSelGruposPG} (grupos semafóricos do anel).</summary>
    public sealed class Grupo
    {
        public int CodGrupo { get; set; }
        public int CodAnel { get; set; }
        public int CodComponente { get; set; }
        public string IDComponente { get; set; }
        /// <summary>
        /// Integer columns like this fall back to 0 when the text is absent, empty or not a plain
        /// integer (for example "4.5"), so a stored 0 cannot be told apart from a missing value.
        /// </summary>
        public int TVS { get; set; }
        /// <summary>
        /// Flags are true only for the text "true" in any case or "1"; "0", "False", "sim" or an
        /// absent column all give false.
        /// </summary>
        public bool AIFRA { get; set; }
        public string DesComponente { get; set; }
        public string DomTipo { get; set; }
        public bool DomPiscante { get; set; }
    }

    /// <summary>Linha de {@code PPSelEstagiosPG}.</summary>
    public sealed class Estagio
    {
        public int CodEstagio { get; set; }
        public int CodAnel { get; set; }
        public string IDEstagio { get; set; }
        public bool DPrioritaria { get; set; }
        public int TMPE { get; set; }
    }

    /// <summary>Linha de {@code PPSelEstagioGruposPG} (composição estágio × grupo).</summary>
    public sealed class EstagioGrupo
    {
        /// <summary>
        /// Each row pairs one stage with one group and carries copies of their identifiers, so a
        /// stage with three groups arrives as three rows.
        /// </summary>
        public int CodEstagio { get; set; }
        public string IDEstagio { get; set; }
        public int CodGrupo { get; set; }
        public string IDComponente { get; set; }
        public string DomTipo { get; set; }
        public bool DomPiscante { get; set; }
    }

    /// <summary>Linha de {@code PPSelPlanosPG}.</summary>
    public sealed class Plano
    {
        public int CodPlano { get; set; }
        public string DomModo { get; set; }
        public int CodAnel { get; set; }
        public string IDPlano { get; set; }
        public int NumCiclo { get; set; }
        public int NumDefasagem { get; set; }
    }

    /// <summary>Linha de {@code PPSelPlanoEstagioPG} (composição plano × estágio).</summary>
    public sealed class PlanoEstagio
    {
        public int CodPlano { get; set; }
        public string DomModo { get; set; }
        public string IDPlano { get; set; }
        public int CodEstagio { get; set; }
        public string IDEstagio { get; set; }
        /// <summary>
        /// Each row repeats the plan's DomModo, IDPlano, NumCiclo and NumDefasagem next to its own
        /// timing columns.
        /// </summary>
        public int TempoVD { get; set; }
        public int NumSeq { get; set; }
        public int TempoETV { get; set; }
        public int NumDefasagem { get; set; }
        public int NumCiclo { get; set; }
    }

    /// <summary>Linha de {@code PPSelEventosPG}.</summary>
    public sealed class Evento
    {
        public int CodEvento { get; set; }
        public string DomEvento { get; set; }
        /// <summary>
        /// Start time and weekday stay as source text; nothing here parses or validates them.
        /// </summary>
        public string HorInicio { get; set; }
        public string DiaSemana { get; set; }
        public int CodPlano { get; set; }
        public string DomModo { get; set; }
        public string IDPlano { get; set; }
        public int NumCiclo { get; set; }
        public int NumDefasagem { get; set; }
    }

    /// <summary>Linha de {@code PPSelConflitoVerdePG} (colunas GF01 a GF24).</summary>
    public sealed class ConflitoVerde
    {
        public int CodControlador { get; set; }
        /// <summary>
        /// Trimmed of surrounding whitespace by RowMappers; null when the column is absent or
        /// empty.
        /// </summary>
        public string GFXX { get; set; }
        /// <summary>
        /// Index i holds column GF(i+1) padded to two digits: index 0 is GF01, index 23 is GF24.
        /// RowMappers writes 24 entries into this preallocated array, so it must keep at least 24
        /// elements.
        /// </summary>
        public bool[] Conflitos { get; set; } = new bool[24];
    }

    /// <summary>Linha de {@code PPSelParametrosPG}.</summary>
    public sealed class Parametro
    {
        public int CodParam { get; set; }
        public string Valor { get; set; }
        public string Descricao { get; set; }
    }

    /// <summary>Linha de {@code PPSelEntreVerdesVT1PG} / {@code PPSelEntreVerdesPT1PG} (tempos de entre-verdes por par O→D).</summary>
    public sealed class EntreVerde
    {
        /// <summary>
        /// Rows from both the VT1 and the PT1 result share this shape; XmlLoader appends them into
        /// one list, VT1 rows first.
        /// </summary>
        public int CodGrupo { get; set; }
        public int CodEstagioO { get; set; }
        public int CodEstagioD { get; set; }
        public string IDEstagioO { get; set; }
        public string IDEstagioD { get; set; }
        public int TAmarelo { get; set; }
        public int TVermelhoL { get; set; }
        public string DomTipo { get; set; }
    }

    /// <summary>Item do histórico de alterações.</summary>
    public sealed class HistoricoItem
    {
        public DateTime? Data { get; set; }
        public string Alteracao { get; set; }
        public string Responsavel { get; set; }
    }

    /// <summary>Agregado de dados de um controlador, pronto para geração do XLSX. Mesma estrutura de domínio, independente de a fonte ser XML ou banco.</summary>
    public sealed class ControladorData
    {
        /// <summary>
        /// Null when XmlLoader finds no controller file or no rows in it; with several rows, only
        /// the first is kept.
        /// </summary>
        public Controlador Controlador { get; set; }
        /// <summary>
        /// XmlLoader replaces each of these lists with the one read from its file, which is empty
        /// rather than null when the file is missing.
        /// </summary>
        public List<Anel> Aneis { get; set; } = new List<Anel>();
        public List<Grupo> Grupos { get; set; } = new List<Grupo>();
        public List<Estagio> Estagios { get; set; } = new List<Estagio>();
        public List<EstagioGrupo> EstagioGrupos { get; set; } = new List<EstagioGrupo>();
        public List<Plano> Planos { get; set; } = new List<Plano>();
        public List<PlanoEstagio> PlanoEstagios { get; set; } = new List<PlanoEstagio>();
        public List<Evento> Eventos { get; set; } = new List<Evento>();
        public List<ConflitoVerde> Conflitos { get; set; } = new List<ConflitoVerde>();
        public List<Parametro> Parametros { get; set; } = new List<Parametro>();
        /// <summary>
        /// EntreVerdes is appended to rather than replaced by XmlLoader, so it depends on this
        /// initializer being non-null.
        /// </summary>
        public List<EntreVerde> EntreVerdes { get; set; } = new List<EntreVerde>();
        /// <summary>Nome do controlador.</summary>
        public string ControladorNome { get; set; } = "";
    }
}
