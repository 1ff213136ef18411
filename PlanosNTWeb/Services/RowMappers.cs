/*
 * Turns one source row into one model object: each mapper reads fixed column names through IRow
 * and copies the converted values into a new instance. XmlLoader passes every XML row to the
 * matching mapper, so parsing rules live in the IRow implementation while column naming lives
 * here. The column strings are the only link to the source schema; with XmlRow a name that does
 * not match exactly is not an error and just yields null, 0, false or a null date.
 */
using System;
using PlanosNTWeb.Models;

namespace PlanosNTWeb.Services
{
    /// <summary>
    /// Abstração do acesso aos dados de uma linha (provider-agnóstica). Permite alimentar o gerador tanto com a fonte
    /// XML (<see cref="XmlLoader"/>) quanto com tabelas vindas do banco de dados, sem duplicar a lógica de
    /// carregamento/normalização.
    /// </summary>
    public interface IRow
    {
        /// <summary>
        /// XmlRow returns null for a missing or empty column, never an empty string.
        /// </summary>
        string GetString(string coluna);
        /// <summary>
        /// XmlRow returns 0 when the value is missing or is not an invariant-culture integer.
        /// </summary>
        int GetInt(string coluna);
        /// <summary>
        /// XmlRow maps only "true" (any case) and "1" to true; everything else, including null, is
        /// false.
        /// </summary>
        bool GetBool(string coluna);
        /// <summary>
        /// XmlRow returns null when the text is missing or does not parse as a date.
        /// </summary>
        DateTime? GetDate(string coluna);
    }

    /// <summary>
    /// Mapeadores compartilhados de linhas → modelos. Os nomes de coluna e as conversões replicam o resultado dos
    /// procedures de consulta.
    /// </summary>
    public static class RowMappers
    {
        /// <summary>
        /// Column names, including the NumLogitude spelling, must match the result columns letter
        /// for letter, since XmlRow compares element names case-sensitively.
        /// </summary>
        public static Controlador Controlador(IRow r)
        {
            return new Controlador
            {
                CodControlador = r.GetInt("CodControlador"),
                NomControlador = r.GetString("NomControlador"),
                DatCriacao = r.GetDate("DatCriacao"),
                Localizacao = r.GetString("Localizacao"),
                NumLatitude = r.GetString("NumLatitude"),
                NumLogitude = r.GetString("NumLogitude"),
                ModControlador = r.GetString("ModControlador"),
                FirmwareControlador = r.GetString("FirmwareControlador"),
                NumPortaCentral = r.GetString("NumPortaCentral"),
            };
        }

        public static Anel Anel(IRow r)
        {
            return new Anel
            {
                CodAnel = r.GetInt("CodAnel"),
                CodControlador = r.GetInt("CodControlador"),
                IDAnel = r.GetString("IDAnel"),
                Localizacao = r.GetString("Localizacao"),
                NomControlador = r.GetString("NomControlador"),
            };
        }

        /// <summary>
        /// AIFRA and DomPiscante go through GetBool, so any text other than "true" or "1" reads as
        /// false.
        /// </summary>
        public static Grupo Grupo(IRow r)
        {
            return new Grupo
            {
                CodGrupo = r.GetInt("CodGrupo"),
                CodAnel = r.GetInt("CodAnel"),
                CodComponente = r.GetInt("CodComponente"),
                IDComponente = r.GetString("IDComponente"),
                TVS = r.GetInt("TVS"),
                AIFRA = r.GetBool("AIFRA"),
                DesComponente = r.GetString("DesComponente"),
                DomTipo = r.GetString("DomTipo"),
                DomPiscante = r.GetBool("DomPiscante"),
            };
        }

        public static Estagio Estagio(IRow r)
        {
            return new Estagio
            {
                CodEstagio = r.GetInt("CodEstagio"),
                CodAnel = r.GetInt("CodAnel"),
                IDEstagio = r.GetString("IDEstagio"),
                DPrioritaria = r.GetBool("DPrioritaria"),
                TMPE = r.GetInt("TMPE"),
            };
        }

        public static EstagioGrupo EstagioGrupo(IRow r)
        {
            return new EstagioGrupo
            {
                CodEstagio = r.GetInt("CodEstagio"),
                IDEstagio = r.GetString("IDEstagio"),
                CodGrupo = r.GetInt("CodGrupo"),
                IDComponente = r.GetString("IDComponente"),
                DomTipo = r.GetString("DomTipo"),
                DomPiscante = r.GetBool("DomPiscante"),
            };
        }

        public static Plano Plano(IRow r)
        {
            return new Plano
            {
                CodPlano = r.GetInt("CodPlano"),
                DomModo = r.GetString("DomModo"),
                CodAnel = r.GetInt("CodAnel"),
                IDPlano = r.GetString("IDPlano"),
                NumCiclo = r.GetInt("NumCiclo"),
                NumDefasagem = r.GetInt("NumDefasagem"),
            };
        }

        public static PlanoEstagio PlanoEstagio(IRow r)
        {
            return new PlanoEstagio
            {
                CodPlano = r.GetInt("CodPlano"),
                DomModo = r.GetString("DomModo"),
                IDPlano = r.GetString("IDPlano"),
                CodEstagio = r.GetInt("CodEstagio"),
                IDEstagio = r.GetString("IDEstagio"),
                TempoVD = r.GetInt("TempoVD"),
                NumSeq = r.GetInt("NumSeq"),
                TempoETV = r.GetInt("TempoETV"),
                NumDefasagem = r.GetInt("NumDefasagem"),
                NumCiclo = r.GetInt("NumCiclo"),
            };
        }

        public static Evento Evento(IRow r)
        {
            return new Evento
            {
                CodEvento = r.GetInt("CodEvento"),
                DomEvento = r.GetString("DomEvento"),
                HorInicio = r.GetString("HorInicio"),
                DiaSemana = r.GetString("DiaSemana"),
                CodPlano = r.GetInt("CodPlano"),
                DomModo = r.GetString("DomModo"),
                IDPlano = r.GetString("IDPlano"),
                NumCiclo = r.GetInt("NumCiclo"),
                NumDefasagem = r.GetInt("NumDefasagem"),
            };
        }

        public static ConflitoVerde ConflitoVerde(IRow r)
        {
            // The ?. lets a missing GFXX stay null instead of throwing, and Trim keeps surrounding
            // spaces out of the model.
            var cv = new ConflitoVerde { CodControlador = r.GetInt("CodControlador"), GFXX = r.GetString("GFXX")?.Trim() };
            // Column names are built with two-digit padding: i = 0 reads GF01, i = 8 reads GF09, i
            // = 23 reads GF24. The bound must match the 24-element array created in ConflitoVerde,
            // or the write goes out of range.
            for (int i = 0; i < 24; i++)
                cv.Conflitos[i] = r.GetBool($"GF{(i + 1):D2}");
            return cv;
        }

        public static Parametro Parametro(IRow r)
        {
            return new Parametro
            {
                CodParam = r.GetInt("CodParam"),
                Valor = r.GetString("Valor"),
                Descricao = r.GetString("Descricao"),
            };
        }

        /// <summary>
        /// Used for both the VT1 and the PT1 entre-verde files, so both must expose the same column
        /// names.
        /// </summary>
        public static EntreVerde EntreVerde(IRow r)
        {
            return new EntreVerde
            {
                CodGrupo = r.GetInt("CodGrupo"),
                CodEstagioO = r.GetInt("CodEstagioO"),
                CodEstagioD = r.GetInt("CodEstagioD"),
                IDEstagioO = r.GetString("IDEstagioO"),
                IDEstagioD = r.GetString("IDEstagioD"),
                TAmarelo = r.GetInt("TAmarelo"),
                TVermelhoL = r.GetInt("TVermelhoL"),
                DomTipo = r.GetString("DomTipo"),
            };
        }
    }
}
