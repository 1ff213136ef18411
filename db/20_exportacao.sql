-- Export of a controller's programming: PPSelProcExportacao lists the PPSel...PG procedures; each one
-- takes the controller code and its result is written as <procedure>.xml (read back by the import,
-- the signal engine and the plan report, by column name).
DELIMITER //

CREATE OR REPLACE PROCEDURE PPSelProcExportacao()
  SELECT NomProcedure FROM ProcExportacao ORDER BY NumOrdem//

CREATE OR REPLACE PROCEDURE PPSelControladoresPG(pCodControlador INT)
  SELECT CodControlador, NomControlador, DatCriacao, Localizacao, NSMEE, NSMEECJ1, NSMEECJ2, NSMEECJ3,
    NumLatitude, NumLogitude, ModControlador, FirmwareControlador, NumPortaCentral
  FROM Controladores WHERE CodControlador = pCodControlador//

CREATE OR REPLACE PROCEDURE PPSelAneisPG(pCodControlador INT)
  SELECT a.CodAnel, a.CodControlador, a.IDAnel, a.Localizacao, c.NomControlador, a.CLAIntersecao, a.NSMEE,
    a.NumLatitude, a.NumLongitude, a.DomManual, a.DomPlanoEspecial
  FROM Aneis a JOIN Controladores c ON c.CodControlador = a.CodControlador
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel//

CREATE OR REPLACE PROCEDURE PPSelEstagiosPG(pCodControlador INT)
  SELECT e.CodEstagio, e.CodAnel, a.IDAnel, e.IDEstagio, e.DPrioritaria, e.TMPE
  FROM Estagios e JOIN Aneis a ON a.CodAnel = e.CodAnel
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, e.IDEstagio//

CREATE OR REPLACE PROCEDURE PPSelGruposPG(pCodControlador INT)
  SELECT g.CodGrupo, g.CodAnel, a.IDAnel, g.CodComponente, g.IDComponente, g.TVS, g.AIFRA, c.DesComponente,
    c.DomTipo, g.DomPiscante
  FROM Grupos g JOIN Aneis a ON a.CodAnel = g.CodAnel JOIN Componentes c ON c.CodComponente = g.CodComponente
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, g.IDComponente//

CREATE OR REPLACE PROCEDURE PPSelAtrasoGruposPG(pCodControlador INT)
  SELECT a.IDAnel, g.IDComponente, eo.IDEstagio AS IDEstagioO, ed.IDEstagio AS IDEstagioD, t.NumTempo, t.DomAntecipar
  FROM AtrasoGrupos t JOIN Aneis a ON a.CodAnel = t.CodAnel JOIN Grupos g ON g.CodGrupo = t.CodGrupo
  JOIN Estagios eo ON eo.CodEstagio = t.CodEstagioO JOIN Estagios ed ON ed.CodEstagio = t.CodEstagioD
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, g.IDComponente//

CREATE OR REPLACE PROCEDURE PPSelEstagioGruposPG(pCodControlador INT)
  SELECT e.CodEstagio, e.IDEstagio, g.CodGrupo, g.IDComponente, c.DomTipo, g.DomPiscante, a.IDAnel, e.TMPE
  FROM EstagioGrupos eg JOIN Estagios e ON e.CodEstagio = eg.CodEstagio JOIN Grupos g ON g.CodGrupo = eg.CodGrupo
  JOIN Componentes c ON c.CodComponente = g.CodComponente JOIN Aneis a ON a.CodAnel = e.CodAnel
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, e.IDEstagio, g.IDComponente//

CREATE OR REPLACE PROCEDURE PPSelDetetoresPG(pCodControlador INT)
  SELECT d.CodDetetor, a.IDAnel, d.IDDetetor, c.DomTipo, d.DPrioritaria, d.DomFalha, d.NumTempoFalhaSim,
    d.NumTempoFalhaNao, IFNULL(e.IDEstagio, '') AS IDEstagio
  FROM Detetores d JOIN Aneis a ON a.CodAnel = d.CodAnel JOIN Componentes c ON c.CodComponente = d.CodComponente
  LEFT JOIN Estagios e ON e.CodEstagio = d.CodEstagio
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, d.IDDetetor//

-- One row per group and position: the n-th detector of the group beside its n-th schedule.
CREATE OR REPLACE PROCEDURE PPSelDetetoresGrupoPG(pCodControlador INT)
  WITH d AS (SELECT CodGrupoDet, CodDetetor, NumHW, NumPeso,
               ROW_NUMBER() OVER (PARTITION BY CodGrupoDet ORDER BY CodDetetoresGrupo) AS n FROM DetetoresGrupo),
       h AS (SELECT CodGrupoDet, HorInicio, DiaSemana,
               ROW_NUMBER() OVER (PARTITION BY CodGrupoDet ORDER BY CodHorariaGrupoDet) AS n FROM HorariaGrupoDet),
       k AS (SELECT CodGrupoDet, n FROM d UNION SELECT CodGrupoDet, n FROM h)
  SELECT g.IDGrupoDet, a.IDAnel, IFNULL(e.IDEstagio, '') AS IDEstagio, g.NumPesoG,
    IFNULL(dt.IDDetetor, '') AS IDDetetor, IFNULL(d.NumHW, 0) AS NumHW, IFNULL(d.NumPeso, 0) AS NumPeso,
    IFNULL(h.HorInicio, '') AS HorInicio, IFNULL(h.DiaSemana, '') AS DiaSemana
  FROM GrupoDet g JOIN Aneis a ON a.CodAnel = g.CodAnel
  LEFT JOIN Estagios e ON e.CodEstagio = g.CodEstagio
  LEFT JOIN k ON k.CodGrupoDet = g.CodGrupoDet
  LEFT JOIN d ON d.CodGrupoDet = k.CodGrupoDet AND d.n = k.n
  LEFT JOIN Detetores dt ON dt.CodDetetor = d.CodDetetor
  LEFT JOIN h ON h.CodGrupoDet = k.CodGrupoDet AND h.n = k.n
  WHERE a.CodControlador = pCodControlador ORDER BY g.CodGrupoDet, k.n//

CREATE OR REPLACE PROCEDURE PPSelPlanosPG(pCodControlador INT)
  SELECT p.CodPlano, p.DomModo, p.CodAnel, a.IDAnel, p.IDPlano, p.NumCiclo, p.NumDefasagem, p.TbEntreVerdes
  FROM Planos p JOIN Aneis a ON a.CodAnel = p.CodAnel
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, p.IDPlano//

CREATE OR REPLACE PROCEDURE PPSelPlanoEstagioPG(pCodControlador INT)
  SELECT p.CodPlano, p.DomModo, p.IDPlano, a.IDAnel, pe.CodEstagio, e.IDEstagio, pe.TempoVD, pe.NumSeq,
    pe.TempoETV, p.NumDefasagem, p.NumCiclo, pe.DomDispensavel, pe.DomEstagioAlter, pe.TempoMaxVd,
    pe.TempoMinVd, pe.TempoIncVd, p.TbEntreVerdes
  FROM PlanoEstagio pe JOIN Planos p ON p.CodPlano = pe.CodPlano JOIN Aneis a ON a.CodAnel = p.CodAnel
  JOIN Estagios e ON e.CodEstagio = pe.CodEstagio
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, p.IDPlano, pe.NumSeq//

CREATE OR REPLACE PROCEDURE PPSelPlanoGruposPG(pCodControlador INT)
  SELECT p.CodPlano, a.IDAnel, p.IDPlano, p.TbEntreVerdes, g.CodGrupo, g.IDComponente, pg.DomAtivo
  FROM PlanoGrupos pg JOIN Planos p ON p.CodPlano = pg.CodPlano JOIN Aneis a ON a.CodAnel = p.CodAnel
  JOIN Grupos g ON g.CodGrupo = pg.CodGrupo
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, p.IDPlano, g.IDComponente//

CREATE OR REPLACE PROCEDURE PPSelEventosPG(pCodControlador INT)
  SELECT ev.CodEvento, ev.DomEvento, ev.HorInicio, ev.DiaSemana, ev.CodPlano, p.DomModo, p.IDPlano,
    p.NumCiclo, p.NumDefasagem, a.IDAnel, ev.DatEvento
  FROM Eventos ev JOIN Aneis a ON a.CodAnel = ev.CodAnel LEFT JOIN Planos p ON p.CodPlano = ev.CodPlano
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, ev.HorInicio, ev.CodEvento//

CREATE OR REPLACE PROCEDURE PPSelTransicaoProibidaPG(pCodControlador INT)
  SELECT a.IDAnel, tp.ESXX,
    tp.ES01, tp.ES02, tp.ES03, tp.ES04, tp.ES05, tp.ES06, tp.ES07, tp.ES08, tp.ES09, tp.ES10, tp.ES11,
    tp.ES12, tp.ES13, tp.ES14, tp.ES15, tp.ES16
  FROM TransicaoProibida tp JOIN Aneis a ON a.CodAnel = tp.CodAnel
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, tp.ESXX//

CREATE OR REPLACE PROCEDURE PPSelEstaAlternativoPG(pCodControlador INT)
  SELECT a.IDAnel, eo.IDEstagio AS IDEstagioO, ed.IDEstagio AS IDEstagioD, ea.IDEstagio AS IDEstagioA
  FROM EstagioAlternativo t JOIN Aneis a ON a.CodAnel = t.CodAnel
  JOIN Estagios eo ON eo.CodEstagio = t.CodEstagioO JOIN Estagios ed ON ed.CodEstagio = t.CodEstagioD
  JOIN Estagios ea ON ea.CodEstagio = t.CodEstagioA
  WHERE a.CodControlador = pCodControlador ORDER BY a.IDAnel, eo.IDEstagio, ed.IDEstagio//

-- The intergreens of one group kind ('GV' vehicle, 'GP' pedestrian) in one table (1, 2).
CREATE OR REPLACE PROCEDURE PPSelEntreVerdesTabela(pCodControlador INT, pDomTipo CHAR(2), pNumTabela INT)
  SELECT ev.CodGrupo, ev.CodEstagioO, ev.CodEstagioD, eo.IDEstagio AS IDEstagioO, ed.IDEstagio AS IDEstagioD,
    ev.TAmarelo, ev.TVermelhoL, c.DomTipo, a.IDAnel, g.IDComponente
  FROM EntreVerdes ev JOIN Aneis a ON a.CodAnel = ev.CodAnel JOIN Grupos g ON g.CodGrupo = ev.CodGrupo
  JOIN Componentes c ON c.CodComponente = g.CodComponente
  JOIN Estagios eo ON eo.CodEstagio = ev.CodEstagioO JOIN Estagios ed ON ed.CodEstagio = ev.CodEstagioD
  WHERE a.CodControlador = pCodControlador AND c.DomTipo = pDomTipo AND ev.NumTabela = pNumTabela
  ORDER BY a.IDAnel, g.IDComponente, eo.IDEstagio, ed.IDEstagio//

CREATE OR REPLACE PROCEDURE PPSelEntreVerdesVT1PG(pCodControlador INT) CALL PPSelEntreVerdesTabela(pCodControlador, 'GV', 1)//
CREATE OR REPLACE PROCEDURE PPSelEntreVerdesPT1PG(pCodControlador INT) CALL PPSelEntreVerdesTabela(pCodControlador, 'GP', 1)//
CREATE OR REPLACE PROCEDURE PPSelEntreVerdesVT2PG(pCodControlador INT) CALL PPSelEntreVerdesTabela(pCodControlador, 'GV', 2)//
CREATE OR REPLACE PROCEDURE PPSelEntreVerdesPT2PG(pCodControlador INT) CALL PPSelEntreVerdesTabela(pCodControlador, 'GP', 2)//

CREATE OR REPLACE PROCEDURE PPSelConflitoVerdePG(pCodControlador INT)
  SELECT CodControlador, GFXX,
    GF01, GF02, GF03, GF04, GF05, GF06, GF07, GF08, GF09, GF10, GF11, GF12, GF13, GF14, GF15, GF16, GF17,
    GF18, GF19, GF20, GF21, GF22, GF23, GF24
  FROM ConflitoVerde WHERE CodControlador = pCodControlador ORDER BY GFXX//

CREATE OR REPLACE PROCEDURE PPSelParametrosPG(pCodControlador INT)
  SELECT CodParam, Valor, Descricao FROM Parametros ORDER BY CodParam//

DELIMITER ;
