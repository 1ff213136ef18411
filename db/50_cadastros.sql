-- Registration screens: controllers, rings, stages, groups, stages x groups.
-- Inserts reuse the import's procedures (PPInsControladores, PPInsAneis, PPInsEstagiosXML,
-- PPInsGruposXML, PPInsEstagioGruposXML).
DELIMITER //

CREATE OR REPLACE PROCEDURE PPUpdControladores(pCodControlador INT, pNomControlador VARCHAR(100),
  pLocalizacao VARCHAR(200), pNSMEE VARCHAR(50), pNumLatitude VARCHAR(30), pNumLogitude VARCHAR(30),
  pNSMEECJ1 VARCHAR(50), pNSMEECJ2 VARCHAR(50), pNSMEECJ3 VARCHAR(50), pModControlador VARCHAR(50),
  pFirmwareControlador VARCHAR(50), pNumPortaCentral VARCHAR(10))
BEGIN
  UPDATE Controladores SET NomControlador = pNomControlador, Localizacao = pLocalizacao, NSMEE = pNSMEE,
    NumLatitude = pNumLatitude, NumLogitude = pNumLogitude, NSMEECJ1 = pNSMEECJ1, NSMEECJ2 = pNSMEECJ2,
    NSMEECJ3 = pNSMEECJ3, ModControlador = pModControlador, FirmwareControlador = pFirmwareControlador,
    NumPortaCentral = pNumPortaCentral
  WHERE CodControlador = pCodControlador;
END//

-- The controller goes with its programming (PPLimpaControlador) and its areas.
CREATE OR REPLACE PROCEDURE PPDelControladores(pCodControlador INT)
BEGIN
  CALL PPLimpaControlador(pCodControlador);
  DELETE FROM AreaControlador WHERE CodControlador = pCodControlador;
  DELETE FROM Controladores WHERE CodControlador = pCodControlador;
END//

CREATE OR REPLACE PROCEDURE PPUpdAneis(pCodAnel INT, pLocalizacao VARCHAR(200), pCLAIntersecao VARCHAR(50),
  pNSMEE VARCHAR(50), pNumLatitude VARCHAR(30), pNumLongitude VARCHAR(30), pDomManual VARCHAR(10),
  pDomPlanoEspecial VARCHAR(10))
BEGIN
  UPDATE Aneis SET Localizacao = pLocalizacao, CLAIntersecao = pCLAIntersecao, NSMEE = pNSMEE,
    NumLatitude = pNumLatitude, NumLongitude = pNumLongitude, DomManual = pDomManual,
    DomPlanoEspecial = pDomPlanoEspecial
  WHERE CodAnel = pCodAnel;
END//

-- A ring goes with everything programmed in it.
CREATE OR REPLACE PROCEDURE PPDelAneis(pCodAnel INT)
BEGIN
  DELETE FROM EstagioGrupos WHERE CodEstagio IN (SELECT CodEstagio FROM Estagios WHERE CodAnel = pCodAnel);
  DELETE FROM PlanoEstagio WHERE CodPlano IN (SELECT CodPlano FROM Planos WHERE CodAnel = pCodAnel);
  DELETE FROM PlanoGrupos WHERE CodPlano IN (SELECT CodPlano FROM Planos WHERE CodAnel = pCodAnel);
  DELETE FROM DetetoresGrupo WHERE CodGrupoDet IN (SELECT CodGrupoDet FROM GrupoDet WHERE CodAnel = pCodAnel);
  DELETE FROM HorariaGrupoDet WHERE CodAnel = pCodAnel;
  DELETE FROM GrupoDet WHERE CodAnel = pCodAnel;
  DELETE FROM Eventos WHERE CodAnel = pCodAnel;
  DELETE FROM Planos WHERE CodAnel = pCodAnel;
  DELETE FROM Detetores WHERE CodAnel = pCodAnel;
  DELETE FROM AtrasoGrupos WHERE CodAnel = pCodAnel;
  DELETE FROM EntreVerdes WHERE CodAnel = pCodAnel;
  DELETE FROM EstagioAlternativo WHERE CodAnel = pCodAnel;
  DELETE FROM TransicaoProibida WHERE CodAnel = pCodAnel;
  DELETE FROM Grupos WHERE CodAnel = pCodAnel;
  DELETE FROM Estagios WHERE CodAnel = pCodAnel;
  DELETE FROM Aneis WHERE CodAnel = pCodAnel;
END//

CREATE OR REPLACE PROCEDURE PPUpdEstagios(pCodEstagio INT, pIDEstagio VARCHAR(10), pDPrioritaria VARCHAR(10), pTMPE INT)
BEGIN
  UPDATE Estagios SET IDEstagio = pIDEstagio, DPrioritaria = FNBool(pDPrioritaria), TMPE = pTMPE
  WHERE CodEstagio = pCodEstagio;
END//

CREATE OR REPLACE PROCEDURE PPDelEstagios(pCodEstagio INT)
BEGIN
  DELETE FROM EstagioGrupos WHERE CodEstagio = pCodEstagio;
  DELETE FROM PlanoEstagio WHERE CodEstagio = pCodEstagio;
  DELETE FROM AtrasoGrupos WHERE pCodEstagio IN (CodEstagioO, CodEstagioD);
  DELETE FROM EntreVerdes WHERE pCodEstagio IN (CodEstagioO, CodEstagioD);
  DELETE FROM EstagioAlternativo WHERE pCodEstagio IN (CodEstagioO, CodEstagioD, CodEstagioA);
  DELETE FROM Estagios WHERE CodEstagio = pCodEstagio;
END//

CREATE OR REPLACE PROCEDURE PPSelGrupos(pCodAnel INT)
BEGIN
  SELECT g.CodGrupo, g.CodAnel, g.IDComponente, c.DomTipo, g.TVS, g.AIFRA, g.DomPiscante
  FROM Grupos g JOIN Componentes c ON c.CodComponente = g.CodComponente
  WHERE g.CodAnel = pCodAnel ORDER BY g.IDComponente;
END//

CREATE OR REPLACE PROCEDURE PPUpdGrupos(pCodGrupo INT, pIDComponente VARCHAR(10), pDomTipo CHAR(2), pTVS INT,
  pAIFRA VARCHAR(10), pDomPiscante VARCHAR(10))
BEGIN
  UPDATE Grupos SET IDComponente = pIDComponente, TVS = pTVS, AIFRA = FNBool(pAIFRA), DomPiscante = FNBool(pDomPiscante),
    CodComponente = (SELECT CodComponente FROM Componentes WHERE DomTipo = pDomTipo)
  WHERE CodGrupo = pCodGrupo;
END//

CREATE OR REPLACE PROCEDURE PPDelGrupos(pCodGrupo INT)
BEGIN
  DELETE FROM EstagioGrupos WHERE CodGrupo = pCodGrupo;
  DELETE FROM PlanoGrupos WHERE CodGrupo = pCodGrupo;
  DELETE FROM AtrasoGrupos WHERE CodGrupo = pCodGrupo;
  DELETE FROM EntreVerdes WHERE CodGrupo = pCodGrupo;
  DELETE FROM Grupos WHERE CodGrupo = pCodGrupo;
END//

CREATE OR REPLACE PROCEDURE PPSelEstagioGrupos(pCodAnel INT)
BEGIN
  SELECT eg.CodEstagioGrupo, e.IDEstagio, g.IDComponente
  FROM EstagioGrupos eg JOIN Estagios e ON e.CodEstagio = eg.CodEstagio JOIN Grupos g ON g.CodGrupo = eg.CodGrupo
  WHERE e.CodAnel = pCodAnel ORDER BY e.IDEstagio, g.IDComponente;
END//

-- Stage and group are given by their ids, looked up in the ring of the row.
CREATE OR REPLACE PROCEDURE PPUpdEstagioGrupos(pCodEstagioGrupo INT, pIDEstagio VARCHAR(10), pIDComponente VARCHAR(10))
BEGIN
  DECLARE vCodAnel INT;
  SELECT e.CodAnel INTO vCodAnel FROM EstagioGrupos eg JOIN Estagios e ON e.CodEstagio = eg.CodEstagio
  WHERE eg.CodEstagioGrupo = pCodEstagioGrupo;
  UPDATE EstagioGrupos SET CodEstagio = FNCodEstagio(vCodAnel, pIDEstagio), CodGrupo = FNCodGrupo(vCodAnel, pIDComponente)
  WHERE CodEstagioGrupo = pCodEstagioGrupo;
END//

CREATE OR REPLACE PROCEDURE PPDelEstagioGrupos(pCodEstagioGrupo INT)
BEGIN
  DELETE FROM EstagioGrupos WHERE CodEstagioGrupo = pCodEstagioGrupo;
END//

DELIMITER ;
