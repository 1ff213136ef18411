-- Procedures of the plans, timetable and detector screens (FrmAneisPlanos, FrmAneisPlanosEspecial,
-- FrmAneisEventos, FrmAneisDetetores, FrmAneisDetetoresGrupos). Tables: 01_tabelas.sql.
-- Flags (BOOLEAN) come from the screens as 'True'/'False' text and are compared as text here.

-- Planos Normais / Especiais
CREATE OR REPLACE PROCEDURE PPSelPlanos(IN pCodAnel VARCHAR(20))
  SELECT CodPlano, IDPlano, DomModo, NumCiclo, NumDefasagem, TbEntreVerdes
  FROM Planos WHERE CodAnel = pCodAnel ORDER BY IDPlano;

CREATE OR REPLACE PROCEDURE PPInsPlanos(IN pCodAnel INT, IN pIDPlano VARCHAR(10), IN pDomModo VARCHAR(10),
  IN pNumCiclo INT, IN pNumDefasagem INT, IN pTbEntreVerdes INT, IN pCodUsuario INT)
  INSERT INTO Planos (CodAnel, IDPlano, DomModo, NumCiclo, NumDefasagem, TbEntreVerdes)
  VALUES (pCodAnel, pIDPlano, pDomModo, pNumCiclo, pNumDefasagem, pTbEntreVerdes);

CREATE OR REPLACE PROCEDURE PPUpdPlanos(IN pCodPlano INT, IN pIDPlano VARCHAR(10), IN pDomModo VARCHAR(10),
  IN pNumCiclo INT, IN pNumDefasagem INT, IN pTbEntreVerdes INT, IN pCodUsuario INT)
  UPDATE Planos SET IDPlano = pIDPlano, DomModo = pDomModo, NumCiclo = pNumCiclo,
    NumDefasagem = pNumDefasagem, TbEntreVerdes = pTbEntreVerdes
  WHERE CodPlano = pCodPlano;

DELIMITER //
CREATE OR REPLACE PROCEDURE PPDelPlanos(IN pCodPlano INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Eventos WHERE CodPlano = pCodPlano) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Plano em uso na Tabela Horária!';
  END IF;
  DELETE FROM PlanoEstagio WHERE CodPlano = pCodPlano;
  DELETE FROM PlanoGrupos WHERE CodPlano = pCodPlano;
  DELETE FROM Planos WHERE CodPlano = pCodPlano;
END //
DELIMITER ;

CREATE OR REPLACE PROCEDURE PPSelPlanoEstagio(IN pCodPlano INT)
  SELECT pe.CodPlanoEstagio, pe.CodEstagio, e.IDEstagio, pe.NumSeq, pe.TempoVD, pe.TempoETV,
    pe.TempoMinVd, pe.TempoMaxVd, pe.TempoIncVd, pe.DomDispensavel, pe.DomEstagioAlter
  FROM PlanoEstagio pe JOIN Estagios e ON e.CodEstagio = pe.CodEstagio
  WHERE pe.CodPlano = pCodPlano ORDER BY pe.NumSeq;

CREATE OR REPLACE PROCEDURE PPInsPlanoEstagio(IN pCodPlano INT, IN pCodEstagio INT, IN pNumSeq INT,
  IN pTempoVD INT, IN pTempoETV INT, IN pTempoMinVd INT, IN pTempoMaxVd INT, IN pTempoIncVd INT,
  IN pDomDispensavel VARCHAR(5), IN pDomEstagioAlter VARCHAR(5))
  INSERT INTO PlanoEstagio (CodPlano, CodEstagio, NumSeq, TempoVD, TempoETV, TempoMinVd, TempoMaxVd,
    TempoIncVd, DomDispensavel, DomEstagioAlter)
  VALUES (pCodPlano, pCodEstagio, pNumSeq, pTempoVD, pTempoETV, pTempoMinVd, pTempoMaxVd, pTempoIncVd,
    pDomDispensavel = 'true', pDomEstagioAlter);

CREATE OR REPLACE PROCEDURE PPUpdPlanoEstagio(IN pCodPlanoEstagio INT, IN pCodEstagio INT, IN pNumSeq INT,
  IN pTempoVD INT, IN pTempoETV INT, IN pTempoMinVd INT, IN pTempoMaxVd INT, IN pTempoIncVd INT,
  IN pDomDispensavel VARCHAR(5), IN pDomEstagioAlter VARCHAR(5))
  UPDATE PlanoEstagio SET CodEstagio = pCodEstagio, NumSeq = pNumSeq, TempoVD = pTempoVD,
    TempoETV = pTempoETV, TempoMinVd = pTempoMinVd, TempoMaxVd = pTempoMaxVd, TempoIncVd = pTempoIncVd,
    DomDispensavel = (pDomDispensavel = 'true'), DomEstagioAlter = pDomEstagioAlter
  WHERE CodPlanoEstagio = pCodPlanoEstagio;

CREATE OR REPLACE PROCEDURE PPDelPlanoEstagio(IN pCodPlanoEstagio INT)
  DELETE FROM PlanoEstagio WHERE CodPlanoEstagio = pCodPlanoEstagio;

-- Every group of the plan's ring, with its DomAtivo in the plan (NULL, off, when the plan has no row for it).
CREATE OR REPLACE PROCEDURE PPSelPlanoGrupos(IN pCodPlano INT)
  SELECT g.CodGrupo, g.IDComponente, c.DomTipo, pg.DomAtivo
  FROM Planos p JOIN Grupos g ON g.CodAnel = p.CodAnel
  LEFT JOIN Componentes c ON c.CodComponente = g.CodComponente
  LEFT JOIN PlanoGrupos pg ON pg.CodPlano = p.CodPlano AND pg.CodGrupo = g.CodGrupo
  WHERE p.CodPlano = pCodPlano ORDER BY g.IDComponente;

CREATE OR REPLACE PROCEDURE PPUpdPlanoGrupos(IN pCodPlano INT, IN pCodGrupo INT, IN pDomAtivo VARCHAR(5))
  INSERT INTO PlanoGrupos (CodPlano, CodGrupo, DomAtivo) VALUES (pCodPlano, pCodGrupo, pDomAtivo = 'true')
  ON DUPLICATE KEY UPDATE DomAtivo = (pDomAtivo = 'true');

-- Tabela Horária
CREATE OR REPLACE PROCEDURE PPSelPlanosEv(IN pCodAnel VARCHAR(20))
  SELECT CodPlano, IDPlano, DomModo FROM Planos WHERE CodAnel = pCodAnel ORDER BY IDPlano;

CREATE OR REPLACE PROCEDURE PPSelEventosEv(IN pCodAnel VARCHAR(20))
  SELECT e.CodEvento, e.CodAnel, e.DomEvento, e.DiaSemana, e.HorInicio,
    e.CodPlano, p.IDPlano, p.DomModo, e.DatEvento
  FROM Eventos e LEFT JOIN Planos p ON p.CodPlano = e.CodPlano
  WHERE e.CodAnel = pCodAnel ORDER BY e.DatEvento, e.HorInicio;

-- The plan comes as its IDPlano text; the code is looked up in the same ring. An empty date is none.
CREATE OR REPLACE PROCEDURE PPInsEventos(IN pCodAnel INT, IN pDomEvento VARCHAR(5), IN pHorInicio VARCHAR(8),
  IN pDiaSemana VARCHAR(7), IN pIDPlano VARCHAR(10), IN pDatEvento VARCHAR(20), IN pCodUsuario INT)
  INSERT INTO Eventos (CodAnel, DomEvento, HorInicio, DiaSemana, CodPlano, DatEvento, CodUsuario)
  SELECT pCodAnel, pDomEvento, pHorInicio, pDiaSemana, CodPlano, NULLIF(pDatEvento, ''), pCodUsuario
  FROM Planos WHERE CodAnel = pCodAnel AND IDPlano = pIDPlano LIMIT 1;

-- CodAnel 0 deletes the event (the screen's Del).
DELIMITER //
CREATE OR REPLACE PROCEDURE PPUpdEventos(IN pCodEvento INT, IN pCodAnel INT, IN pDomEvento VARCHAR(5),
  IN pHorInicio VARCHAR(8), IN pDiaSemana VARCHAR(7), IN pIDPlano VARCHAR(10), IN pDatEvento VARCHAR(20),
  IN pCodUsuario INT)
BEGIN
  IF pCodAnel = 0 THEN
    DELETE FROM Eventos WHERE CodEvento = pCodEvento;
  ELSE
    UPDATE Eventos SET CodAnel = pCodAnel, DomEvento = pDomEvento, HorInicio = pHorInicio,
      DiaSemana = pDiaSemana, DatEvento = NULLIF(pDatEvento, ''), CodUsuario = pCodUsuario,
      CodPlano = (SELECT CodPlano FROM Planos WHERE CodAnel = pCodAnel AND IDPlano = pIDPlano LIMIT 1)
    WHERE CodEvento = pCodEvento;
  END IF;
END //
DELIMITER ;

-- Detetores Veiculares / Pedestres
CREATE OR REPLACE PROCEDURE PPSelComponentes()
  SELECT CodComponente, DesComponente, DomTipo FROM Componentes ORDER BY CodComponente;

CREATE OR REPLACE PROCEDURE PPSelDetetores(IN pCodAnel VARCHAR(20))
  SELECT d.CodDetetor, d.IDDetetor, c.DesComponente, e.IDEstagio, d.DPrioritaria, d.DomFalha,
    d.NumTempoFalhaNao, d.NumTempoFalhaSim
  FROM Detetores d LEFT JOIN Componentes c ON c.CodComponente = d.CodComponente
  LEFT JOIN Estagios e ON e.CodEstagio = d.CodEstagio
  WHERE d.CodAnel = pCodAnel ORDER BY d.IDDetetor;

-- IDDetetor is made here: DT01, DT02 ... in the ring.
CREATE OR REPLACE PROCEDURE PPInsDetetores(IN pCodAnel INT, IN pCodComponente INT, IN pDPrioritaria VARCHAR(5),
  IN pDomFalha VARCHAR(5), IN pNumTempoFalhaSim INT, IN pNumTempoFalhaNao INT, IN pCodEstagio INT)
  INSERT INTO Detetores (CodAnel, IDDetetor, CodComponente, DPrioritaria, DomFalha, NumTempoFalhaSim,
    NumTempoFalhaNao, CodEstagio)
  SELECT pCodAnel, CONCAT('DT', LPAD(COUNT(*) + 1, 2, '0')), pCodComponente, pDPrioritaria = 'True',
    pDomFalha = 'True', pNumTempoFalhaSim, pNumTempoFalhaNao, pCodEstagio
  FROM Detetores WHERE CodAnel = pCodAnel;

-- Called with the key alone (the rest NULL) by the screen's Del: deletes the detector.
DELIMITER //
CREATE OR REPLACE PROCEDURE PPUpdDetetores(IN pCodDetetor INT, IN pCodComponente INT, IN pDPrioritaria VARCHAR(5),
  IN pDomFalha VARCHAR(5), IN pNumTempoFalhaSim INT, IN pNumTempoFalhaNao INT, IN pCodEstagio INT)
BEGIN
  IF pCodComponente IS NULL THEN
    DELETE FROM DetetoresGrupo WHERE CodDetetor = pCodDetetor;
    DELETE FROM Detetores WHERE CodDetetor = pCodDetetor;
  ELSE
    UPDATE Detetores SET CodComponente = pCodComponente, DPrioritaria = (pDPrioritaria = 'True'),
      DomFalha = (pDomFalha = 'True'), NumTempoFalhaSim = pNumTempoFalhaSim, NumTempoFalhaNao = pNumTempoFalhaNao,
      CodEstagio = pCodEstagio
    WHERE CodDetetor = pCodDetetor;
  END IF;
END //
DELIMITER ;

-- Grupos de Detetores, their detectors and their timetable
CREATE OR REPLACE PROCEDURE PPSelGrupoDet(IN pCodAnel VARCHAR(20))
  SELECT g.CodGrupoDet, g.IDGrupoDet, g.CodEstagio, e.IDEstagio, g.NumPesoG
  FROM GrupoDet g LEFT JOIN Estagios e ON e.CodEstagio = g.CodEstagio
  WHERE g.CodAnel = pCodAnel ORDER BY g.IDGrupoDet;

CREATE OR REPLACE PROCEDURE PPSelUltimoGrupoDet(IN pCodAnel VARCHAR(20))
  SELECT IDGrupoDet FROM GrupoDet WHERE CodAnel = pCodAnel ORDER BY IDGrupoDet DESC LIMIT 1;

CREATE OR REPLACE PROCEDURE PPInsGrupoDet(IN pIDGrupoDet VARCHAR(10), IN pCodAnel VARCHAR(20),
  IN pCodEstagio VARCHAR(20), IN pNumPesoG VARCHAR(20), IN pDatAtualizacao VARCHAR(20))
  INSERT INTO GrupoDet (IDGrupoDet, CodAnel, CodEstagio, NumPesoG, DatAtualizacao)
  VALUES (pIDGrupoDet, pCodAnel, pCodEstagio, pNumPesoG, pDatAtualizacao);

CREATE OR REPLACE PROCEDURE PPUpdGrupoDet(IN pCodGrupoDet VARCHAR(20), IN pCodEstagio VARCHAR(20),
  IN pNumPesoG VARCHAR(20), IN pDatAtualizacao VARCHAR(20))
  UPDATE GrupoDet SET CodEstagio = pCodEstagio, NumPesoG = pNumPesoG, DatAtualizacao = pDatAtualizacao
  WHERE CodGrupoDet = pCodGrupoDet;

DELIMITER //
CREATE OR REPLACE PROCEDURE PPDelGrupoDet(IN pCodGrupoDet VARCHAR(20))
BEGIN
  DELETE FROM DetetoresGrupo WHERE CodGrupoDet = pCodGrupoDet;
  DELETE FROM HorariaGrupoDet WHERE CodGrupoDet = pCodGrupoDet;
  DELETE FROM GrupoDet WHERE CodGrupoDet = pCodGrupoDet;
END //
DELIMITER ;

CREATE OR REPLACE PROCEDURE PPSelDetetoresGrupo(IN pCodGrupoDet VARCHAR(20))
  SELECT dg.CodDetetoresGrupo, d.IDDetetor, dg.NumHW, dg.NumPeso
  FROM DetetoresGrupo dg JOIN Detetores d ON d.CodDetetor = dg.CodDetetor
  WHERE dg.CodGrupoDet = pCodGrupoDet ORDER BY d.IDDetetor;

-- The ring's detectors that are not yet in the group.
CREATE OR REPLACE PROCEDURE PPSelDetetoresDispGrupo(IN pCodAnel VARCHAR(20), IN pCodGrupoDet VARCHAR(20))
  SELECT d.CodDetetor, d.IDDetetor FROM Detetores d
  WHERE d.CodAnel = pCodAnel
    AND NOT EXISTS (SELECT 1 FROM DetetoresGrupo dg WHERE dg.CodGrupoDet = pCodGrupoDet AND dg.CodDetetor = d.CodDetetor)
  ORDER BY d.IDDetetor;

CREATE OR REPLACE PROCEDURE PPInsDetetoresGrupo(IN pCodGrupoDet VARCHAR(20), IN pCodDetetor VARCHAR(20),
  IN pNumHW VARCHAR(20), IN pNumPeso VARCHAR(20))
  INSERT INTO DetetoresGrupo (CodGrupoDet, CodDetetor, NumHW, NumPeso) VALUES (pCodGrupoDet, pCodDetetor, pNumHW, pNumPeso);

CREATE OR REPLACE PROCEDURE PPDelDetetorGrupo(IN pCodDetetoresGrupo VARCHAR(20))
  DELETE FROM DetetoresGrupo WHERE CodDetetoresGrupo = pCodDetetoresGrupo;

CREATE OR REPLACE PROCEDURE PPSelEventosGrupoDet(IN pCodAnel VARCHAR(20))
  SELECT h.CodHorariaGrupoDet, h.CodGrupoDet, g.IDGrupoDet, h.DiaSemana, h.HorInicio
  FROM HorariaGrupoDet h JOIN GrupoDet g ON g.CodGrupoDet = h.CodGrupoDet
  WHERE h.CodAnel = pCodAnel ORDER BY h.HorInicio;

CREATE OR REPLACE PROCEDURE PPInsEventosGrupoDet(IN pCodAnel VARCHAR(20), IN pCodGrupoDet VARCHAR(20),
  IN pHorInicio VARCHAR(8), IN pDiaSemana VARCHAR(7))
  INSERT INTO HorariaGrupoDet (CodAnel, CodGrupoDet, HorInicio, DiaSemana) VALUES (pCodAnel, pCodGrupoDet, pHorInicio, pDiaSemana);

CREATE OR REPLACE PROCEDURE PPUpdEventosGrupoDet(IN pCodHorariaGrupoDet VARCHAR(20), IN pCodGrupoDet VARCHAR(20),
  IN pHorInicio VARCHAR(8), IN pDiaSemana VARCHAR(7))
  UPDATE HorariaGrupoDet SET CodGrupoDet = pCodGrupoDet, HorInicio = pHorInicio, DiaSemana = pDiaSemana
  WHERE CodHorariaGrupoDet = pCodHorariaGrupoDet;

CREATE OR REPLACE PROCEDURE PPDelEventosGrupoDet(IN pCodHorariaGrupoDet VARCHAR(20))
  DELETE FROM HorariaGrupoDet WHERE CodHorariaGrupoDet = pCodHorariaGrupoDet;
