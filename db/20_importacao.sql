-- XML import (FrmImportarXML): writes a controller read from the PPSel...PG.xml files. The XML ids
-- (IDAnel, IDEstagio, IDComponente, IDPlano, IDDetetor) are turned into the database codes here.
-- Every value comes as text; flags through FNBool. A detector-group row of the export may hold only a
-- detector or only a schedule: the blank one is skipped.
DELIMITER //

CREATE OR REPLACE PROCEDURE PPSelChecaControladorXML(pNomControlador VARCHAR(100))
  SELECT IFNULL((SELECT CodControlador FROM Controladores WHERE NomControlador = pNomControlador), 0) AS CodControlador//

-- Removes the programming of a controller (rings and everything under them, green conflicts);
-- the controller row stays and PPInsControladores updates it.
CREATE OR REPLACE PROCEDURE PPLimpaControlador(pCodControlador INT)
BEGIN
  FOR r IN (SELECT CodAnel FROM Aneis WHERE CodControlador = pCodControlador) DO
    CALL PPDelAneis(r.CodAnel);
  END FOR;
  DELETE FROM ConflitoVerde WHERE CodControlador = pCodControlador;
END//

-- Inserts the controller, or updates the one of that name.
CREATE OR REPLACE PROCEDURE PPInsControladores(pNomControlador VARCHAR(100), pLocalizacao VARCHAR(200),
  pNSMEE VARCHAR(50), pNumLatitude VARCHAR(30), pNumLogitude VARCHAR(30), pNSMEECJ1 VARCHAR(50),
  pNSMEECJ2 VARCHAR(50), pNSMEECJ3 VARCHAR(50), pModControlador VARCHAR(50), pFirmwareControlador VARCHAR(50),
  pNumPortaCentral VARCHAR(10))
  INSERT INTO Controladores (NomControlador, Localizacao, NSMEE, NumLatitude, NumLogitude, NSMEECJ1, NSMEECJ2,
    NSMEECJ3, ModControlador, FirmwareControlador, NumPortaCentral)
  VALUES (pNomControlador, IFNULL(pLocalizacao, ''), IFNULL(pNSMEE, ''), IFNULL(pNumLatitude, ''),
    IFNULL(pNumLogitude, ''), IFNULL(pNSMEECJ1, ''), IFNULL(pNSMEECJ2, ''), IFNULL(pNSMEECJ3, ''),
    IFNULL(pModControlador, ''), IFNULL(pFirmwareControlador, ''), IFNULL(pNumPortaCentral, ''))
  ON DUPLICATE KEY UPDATE Localizacao = VALUES(Localizacao), NSMEE = VALUES(NSMEE),
    NumLatitude = VALUES(NumLatitude), NumLogitude = VALUES(NumLogitude), NSMEECJ1 = VALUES(NSMEECJ1),
    NSMEECJ2 = VALUES(NSMEECJ2), NSMEECJ3 = VALUES(NSMEECJ3), ModControlador = VALUES(ModControlador),
    FirmwareControlador = VALUES(FirmwareControlador), NumPortaCentral = VALUES(NumPortaCentral)//

-- The ring gets the next id of its controller: AN01, AN02...
CREATE OR REPLACE PROCEDURE PPInsAneis(pCodControlador INT, pLocalizacao VARCHAR(200), pCLAIntersecao VARCHAR(50),
  pNSMEE VARCHAR(50), pNumLatitude VARCHAR(30), pNumLongitude VARCHAR(30), pDomManual VARCHAR(10),
  pDomPlanoEspecial VARCHAR(10), pDomAtivo CHAR(1))
  INSERT INTO Aneis (CodControlador, IDAnel, Localizacao, CLAIntersecao, NSMEE, NumLatitude, NumLongitude,
    DomManual, DomPlanoEspecial, DomAtivo)
  SELECT pCodControlador, FNIDAnel(COUNT(*) + 1), IFNULL(pLocalizacao, ''), IFNULL(pCLAIntersecao, ''),
    IFNULL(pNSMEE, ''), IFNULL(pNumLatitude, ''), IFNULL(pNumLongitude, ''), IFNULL(pDomManual, ''),
    IFNULL(pDomPlanoEspecial, ''), IFNULL(pDomAtivo, 'S')
  FROM Aneis WHERE CodControlador = pCodControlador//

CREATE OR REPLACE PROCEDURE PPSelChecaAneisXML(pCodControlador INT, pIDAnel VARCHAR(10))
  SELECT IFNULL((SELECT CodAnel FROM Aneis WHERE CodControlador = pCodControlador AND IDAnel = pIDAnel), 0) AS CodAnel//

CREATE OR REPLACE FUNCTION FNCodEstagio(pCodAnel INT, pIDEstagio VARCHAR(10)) RETURNS INT READS SQL DATA
  RETURN IFNULL((SELECT MIN(CodEstagio) FROM Estagios WHERE CodAnel = pCodAnel AND IDEstagio = pIDEstagio), 0)//

CREATE OR REPLACE FUNCTION FNCodGrupo(pCodAnel INT, pIDComponente VARCHAR(10)) RETURNS INT READS SQL DATA
  RETURN IFNULL((SELECT MIN(CodGrupo) FROM Grupos WHERE CodAnel = pCodAnel AND IDComponente = pIDComponente), 0)//

CREATE OR REPLACE PROCEDURE PPInsEstagiosXML(pCodAnel INT, pIDEstagio VARCHAR(10), pDPrioritaria VARCHAR(10), pTMPE VARCHAR(10))
  INSERT INTO Estagios (CodAnel, IDEstagio, DPrioritaria, TMPE) VALUES (pCodAnel, pIDEstagio, FNBool(pDPrioritaria), pTMPE)//

CREATE OR REPLACE PROCEDURE PPInsGruposXML(pCodAnel INT, pIDComponente VARCHAR(10), pDomTipo CHAR(2), pTVS VARCHAR(10),
  pAIFRA VARCHAR(10), pDomPiscante VARCHAR(10))
  INSERT INTO Grupos (CodAnel, CodComponente, IDComponente, TVS, AIFRA, DomPiscante)
  SELECT pCodAnel, CodComponente, pIDComponente, pTVS, FNBool(pAIFRA), FNBool(pDomPiscante)
  FROM Componentes WHERE DomTipo = pDomTipo//

CREATE OR REPLACE PROCEDURE PPInsAtrasoGruposXML(pCodAnel INT, pIDComponente VARCHAR(10), pIDEstagioO VARCHAR(10),
  pIDEstagioD VARCHAR(10), pNumTempo VARCHAR(10), pDomAntecipar VARCHAR(10))
  INSERT INTO AtrasoGrupos (CodAnel, CodGrupo, CodEstagioO, CodEstagioD, NumTempo, DomAntecipar)
  VALUES (pCodAnel, FNCodGrupo(pCodAnel, pIDComponente), FNCodEstagio(pCodAnel, pIDEstagioO),
    FNCodEstagio(pCodAnel, pIDEstagioD), pNumTempo, FNBool(pDomAntecipar))//

CREATE OR REPLACE PROCEDURE PPInsEstagioGruposXML(pCodAnel INT, pIDEstagio VARCHAR(10), pIDComponente VARCHAR(10))
  INSERT IGNORE INTO EstagioGrupos (CodEstagio, CodGrupo)
  VALUES (FNCodEstagio(pCodAnel, pIDEstagio), FNCodGrupo(pCodAnel, pIDComponente))//

CREATE OR REPLACE PROCEDURE PPInsDetetoresXML(pCodAnel INT, pIDDetetor VARCHAR(10), pDomTipo CHAR(2),
  pDPrioritaria VARCHAR(10), pDomFalha VARCHAR(10), pNumTempoFalhaSim VARCHAR(10), pNumTempoFalhaNao VARCHAR(10),
  pIDEstagio VARCHAR(10))
  INSERT INTO Detetores (CodAnel, IDDetetor, CodComponente, DPrioritaria, DomFalha, NumTempoFalhaSim,
    NumTempoFalhaNao, CodEstagio)
  SELECT pCodAnel, pIDDetetor, CodComponente, FNBool(pDPrioritaria), FNBool(pDomFalha), pNumTempoFalhaSim,
    pNumTempoFalhaNao, FNCodEstagio(pCodAnel, pIDEstagio)
  FROM Componentes WHERE DomTipo = pDomTipo//

-- Answers the new group's code.
CREATE OR REPLACE PROCEDURE PPInsGrupoDetXML(pCodControlador INT, pIDGrupoDet VARCHAR(10), pIDAnel VARCHAR(10),
  pIDEstagio VARCHAR(10), pNumPesoG VARCHAR(10))
BEGIN
  DECLARE vAnel INT DEFAULT IFNULL((SELECT CodAnel FROM Aneis WHERE CodControlador = pCodControlador AND IDAnel = pIDAnel), 0);
  INSERT INTO GrupoDet (CodAnel, IDGrupoDet, CodEstagio, NumPesoG, DatAtualizacao)
  VALUES (vAnel, pIDGrupoDet, FNCodEstagio(vAnel, pIDEstagio), pNumPesoG, NOW());
  SELECT LAST_INSERT_ID() AS CodGrupoDet;
END//

CREATE OR REPLACE PROCEDURE PPInsDetetoresGrupoXML(pCodGrupoDet INT, pIDDetetor VARCHAR(10), pNumHW VARCHAR(20), pNumPeso VARCHAR(10))
  INSERT INTO DetetoresGrupo (CodGrupoDet, CodDetetor, NumHW, NumPeso)
  SELECT g.CodGrupoDet, IFNULL((SELECT MIN(d.CodDetetor) FROM Detetores d WHERE d.CodAnel = g.CodAnel AND d.IDDetetor = pIDDetetor), 0),
    pNumHW, pNumPeso
  FROM GrupoDet g WHERE g.CodGrupoDet = pCodGrupoDet AND IFNULL(pIDDetetor, '') <> ''//

CREATE OR REPLACE PROCEDURE PPInsHorariaGrupoDetXML(pCodGrupoDet INT, pHorInicio VARCHAR(8), pDiaSemana CHAR(7))
  INSERT INTO HorariaGrupoDet (CodAnel, CodGrupoDet, HorInicio, DiaSemana)
  SELECT CodAnel, CodGrupoDet, pHorInicio, pDiaSemana FROM GrupoDet WHERE CodGrupoDet = pCodGrupoDet
    AND IFNULL(pHorInicio, '') <> ''//

CREATE OR REPLACE PROCEDURE PPInsPlanosXML(pCodAnel INT, pDomModo VARCHAR(10), pNumCiclo VARCHAR(10),
  pNumDefasagem VARCHAR(10), pTbEntreVerdes VARCHAR(10), pIDPlano VARCHAR(10))
  INSERT INTO Planos (CodAnel, IDPlano, DomModo, NumCiclo, NumDefasagem, TbEntreVerdes)
  VALUES (pCodAnel, pIDPlano, pDomModo, pNumCiclo, pNumDefasagem, IF(pTbEntreVerdes = '2', 2, 1))//

CREATE OR REPLACE PROCEDURE PPSelChecaPlanosXML(pCodControlador INT, pCodAnel INT, pIDPlano VARCHAR(10))
  SELECT IFNULL((SELECT MIN(p.CodPlano) FROM Planos p JOIN Aneis a ON a.CodAnel = p.CodAnel
    WHERE a.CodControlador = pCodControlador AND p.CodAnel = pCodAnel AND p.IDPlano = pIDPlano), 0) AS CodPlano//

CREATE OR REPLACE PROCEDURE PPInsPlanoEstagioXML(pCodAnel INT, pCodPlano INT, pIDEstagio VARCHAR(10), pTempoVD VARCHAR(10),
  pNumSeq VARCHAR(10), pDomDispensavel VARCHAR(10), pDomEstagioAlter VARCHAR(2), pTempoETV VARCHAR(10),
  pTempoMaxVd VARCHAR(10), pTempoMinVd VARCHAR(10), pTempoIncVd VARCHAR(10))
  INSERT INTO PlanoEstagio (CodPlano, CodEstagio, TempoVD, NumSeq, DomDispensavel, DomEstagioAlter, TempoETV,
    TempoMaxVd, TempoMinVd, TempoIncVd)
  VALUES (pCodPlano, FNCodEstagio(pCodAnel, pIDEstagio), pTempoVD, pNumSeq, FNBool(pDomDispensavel),
    IFNULL(pDomEstagioAlter, ''), pTempoETV, pTempoMaxVd, pTempoMinVd, pTempoIncVd)//

CREATE OR REPLACE PROCEDURE PPInsPlanoGruposXML(pCodPlano INT, pIDComponente VARCHAR(10), pDomAtivo VARCHAR(10))
  INSERT IGNORE INTO PlanoGrupos (CodPlano, CodGrupo, DomAtivo)
  SELECT CodPlano, FNCodGrupo(CodAnel, pIDComponente), FNBool(pDomAtivo) FROM Planos WHERE CodPlano = pCodPlano//

CREATE OR REPLACE PROCEDURE PPInsEventosXML(pCodAnel INT, pDomEvento VARCHAR(2), pHorInicio VARCHAR(8),
  pDiaSemana CHAR(7), pIDPlano VARCHAR(10), pDatEvento VARCHAR(20))
  INSERT INTO Eventos (CodAnel, DomEvento, HorInicio, DiaSemana, CodPlano, DatEvento)
  VALUES (pCodAnel, IFNULL(pDomEvento, 'N'), pHorInicio, pDiaSemana,
    IFNULL((SELECT MIN(CodPlano) FROM Planos WHERE CodAnel = pCodAnel AND IDPlano = pIDPlano), 0),
    NULLIF(pDatEvento, ''))//

-- Sets one cell of the ring's forbidden-transition matrix (row pESXX, column pCol).
CREATE OR REPLACE PROCEDURE PPUpdTransicaoProibidaXML(pCodAnel INT, pESXX VARCHAR(10), pCol VARCHAR(10), pValor VARCHAR(10))
BEGIN
  DECLARE v BOOLEAN DEFAULT FNBool(pValor);
  INSERT IGNORE INTO TransicaoProibida (CodAnel, ESXX) VALUES (pCodAnel, pESXX);
  UPDATE TransicaoProibida
    SET ES01 = IF(pCol = 'ES01', v, ES01), ES02 = IF(pCol = 'ES02', v, ES02),
      ES03 = IF(pCol = 'ES03', v, ES03), ES04 = IF(pCol = 'ES04', v, ES04), ES05 = IF(pCol = 'ES05', v, ES05),
      ES06 = IF(pCol = 'ES06', v, ES06), ES07 = IF(pCol = 'ES07', v, ES07), ES08 = IF(pCol = 'ES08', v, ES08),
      ES09 = IF(pCol = 'ES09', v, ES09), ES10 = IF(pCol = 'ES10', v, ES10), ES11 = IF(pCol = 'ES11', v, ES11),
      ES12 = IF(pCol = 'ES12', v, ES12), ES13 = IF(pCol = 'ES13', v, ES13), ES14 = IF(pCol = 'ES14', v, ES14),
      ES15 = IF(pCol = 'ES15', v, ES15), ES16 = IF(pCol = 'ES16', v, ES16)
  WHERE CodAnel = pCodAnel AND ESXX = pESXX;
END//

CREATE OR REPLACE PROCEDURE PPupdEstagioAlternativoXML(pCodAnel INT, pIDEstagioO VARCHAR(10), pIDEstagioD VARCHAR(10),
  pIDEstagioA VARCHAR(10))
  INSERT INTO EstagioAlternativo (CodAnel, CodEstagioO, CodEstagioD, CodEstagioA)
  VALUES (pCodAnel, FNCodEstagio(pCodAnel, pIDEstagioO), FNCodEstagio(pCodAnel, pIDEstagioD), FNCodEstagio(pCodAnel, pIDEstagioA))
  ON DUPLICATE KEY UPDATE CodEstagioA = VALUES(CodEstagioA)//

-- pNumTabela: intergreen table 1 or 2; the kind (DomTipo) is the group's own.
CREATE OR REPLACE PROCEDURE PPInsEntreVerdesXML(pCodAnel INT, pIDComponente VARCHAR(10), pIDEstagioO VARCHAR(10),
  pIDEstagioD VARCHAR(10), pTAmarelo VARCHAR(10), pTVermelhoL VARCHAR(10), pNumTabela VARCHAR(2), pDomTipo CHAR(2))
  INSERT INTO EntreVerdes (CodAnel, CodGrupo, CodEstagioO, CodEstagioD, TAmarelo, TVermelhoL, NumTabela)
  VALUES (pCodAnel, FNCodGrupo(pCodAnel, pIDComponente), FNCodEstagio(pCodAnel, pIDEstagioO),
    FNCodEstagio(pCodAnel, pIDEstagioD), pTAmarelo, pTVermelhoL, IF(pNumTabela = '2', 2, 1))
  ON DUPLICATE KEY UPDATE TAmarelo = VALUES(TAmarelo), TVermelhoL = VALUES(TVermelhoL)//

-- Sets one cell of the controller's green-conflict matrix (row pGFXX, column pCol).
CREATE OR REPLACE PROCEDURE PPUpdConflitoVerdeXML(pCodControlador INT, pGFXX VARCHAR(10), pCol VARCHAR(10), pValor VARCHAR(10))
BEGIN
  DECLARE v BOOLEAN DEFAULT FNBool(pValor);
  INSERT IGNORE INTO ConflitoVerde (CodControlador, GFXX) VALUES (pCodControlador, pGFXX);
  UPDATE ConflitoVerde
    SET GF01 = IF(pCol = 'GF01', v, GF01), GF02 = IF(pCol = 'GF02', v, GF02),
      GF03 = IF(pCol = 'GF03', v, GF03), GF04 = IF(pCol = 'GF04', v, GF04), GF05 = IF(pCol = 'GF05', v, GF05),
      GF06 = IF(pCol = 'GF06', v, GF06), GF07 = IF(pCol = 'GF07', v, GF07), GF08 = IF(pCol = 'GF08', v, GF08),
      GF09 = IF(pCol = 'GF09', v, GF09), GF10 = IF(pCol = 'GF10', v, GF10), GF11 = IF(pCol = 'GF11', v, GF11),
      GF12 = IF(pCol = 'GF12', v, GF12), GF13 = IF(pCol = 'GF13', v, GF13), GF14 = IF(pCol = 'GF14', v, GF14),
      GF15 = IF(pCol = 'GF15', v, GF15), GF16 = IF(pCol = 'GF16', v, GF16), GF17 = IF(pCol = 'GF17', v, GF17),
      GF18 = IF(pCol = 'GF18', v, GF18), GF19 = IF(pCol = 'GF19', v, GF19), GF20 = IF(pCol = 'GF20', v, GF20),
      GF21 = IF(pCol = 'GF21', v, GF21), GF22 = IF(pCol = 'GF22', v, GF22), GF23 = IF(pCol = 'GF23', v, GF23),
      GF24 = IF(pCol = 'GF24', v, GF24)
  WHERE CodControlador = pCodControlador AND GFXX = pGFXX;
END//

DELIMITER ;
