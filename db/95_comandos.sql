-- Commands to controllers (FrmCmdArea, FrmCentralOn): plan forcing per area, its log, the
-- per-controller history, controller IP/id, parameters 11/12 (reverse mode) and the WS queue.
-- DomComando: 'F' force plan, 'L' release plan, 'U' time zone. DomSucesso: 'S' / 'N'.
CREATE TABLE IF NOT EXISTS ForcaPlano (
  CodForcaPlano INT AUTO_INCREMENT PRIMARY KEY,
  DomComando CHAR(1) NOT NULL,
  CodArea INT NOT NULL,
  DomTipo CHAR(2) NOT NULL DEFAULT '',
  IDPlano VARCHAR(10) NOT NULL DEFAULT '',
  IdAnel VARCHAR(2) NOT NULL DEFAULT '0',
  TxtPeriodo VARCHAR(100) NOT NULL DEFAULT '',
  CodUsuario INT NOT NULL DEFAULT 0,
  DatForcaPlano DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (CodArea)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS ForcaPlanoLog (
  CodForcaPlanoLog INT AUTO_INCREMENT PRIMARY KEY,
  CodForcaPlano INT NOT NULL,
  LogForcaPlano VARCHAR(1000) NOT NULL DEFAULT '',
  KEY (CodForcaPlano)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS HistoricoFP (
  CodHistoricoFP INT AUTO_INCREMENT PRIMARY KEY,
  CodForcaPlano INT NOT NULL,
  NomControlador VARCHAR(100) NOT NULL,
  TxtComando VARCHAR(500) NOT NULL DEFAULT '',
  DomSucesso CHAR(1) NOT NULL DEFAULT 'N',
  TxtResultado VARCHAR(500) NOT NULL DEFAULT '',
  DatHistorico DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (CodForcaPlano)
) ENGINE=InnoDB;

-- Commands queued for the central's web service (reverse mode).
CREATE TABLE IF NOT EXISTS ComandoWS (
  CodComandoWS INT AUTO_INCREMENT PRIMARY KEY,
  TxtComando VARCHAR(500) NOT NULL,
  CodControlador INT NOT NULL DEFAULT 0,
  CodUsuario INT NOT NULL DEFAULT 0,
  DatComando DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB;

-- 11: login reference of the reverse server (empty: direct connection); 12: reverse server IP.
INSERT IGNORE INTO Parametros (CodParam, Valor, Descricao) VALUES
  (11, '', 'Referência login servidor reverso'),
  (12, '127.0.0.1', 'IP servidor reverso');

DELIMITER //

CREATE OR REPLACE PROCEDURE PPSelParametros(pCodParam INT)
BEGIN
  SELECT Valor FROM Parametros WHERE CodParam = pCodParam;
END//

CREATE OR REPLACE PROCEDURE PPSelIPControlador(pNomControlador VARCHAR(100))
BEGIN
  SELECT TxtIPControlador FROM Controladores WHERE NomControlador = pNomControlador;
END//

CREATE OR REPLACE PROCEDURE PPSelIDControlador(pNomControlador VARCHAR(100))
BEGIN
  SELECT CodControlador FROM Controladores WHERE NomControlador = pNomControlador;
END//

-- Plans of the controllers of an area (timetable plans of their rings).
CREATE OR REPLACE PROCEDURE PPSelPlanosEvCmd(pCodArea INT)
BEGIN
  SELECT DISTINCT p.IDPlano FROM Planos p
  JOIN Aneis a ON a.CodAnel = p.CodAnel
  JOIN AreaControlador ac ON ac.CodControlador = a.CodControlador
  WHERE ac.CodArea = pCodArea
  ORDER BY p.IDPlano;
END//

-- Commands sent to an area, the latest first.
CREATE OR REPLACE PROCEDURE PPSelForcaPlano(pCodArea INT)
BEGIN
  SELECT DomTipo, DomComando, IDPlano, IdAnel, TxtPeriodo, DatForcaPlano, CodForcaPlano
  FROM ForcaPlano WHERE CodArea = pCodArea ORDER BY CodForcaPlano DESC;
END//

-- New command of an area; returns its id.
CREATE OR REPLACE PROCEDURE PPinsForcaPlano(pDomComando CHAR(1), pCodArea INT, pIDPlano VARCHAR(10),
  pIdAnel VARCHAR(2), pTxtPeriodo VARCHAR(100), pCodUsuario INT)
BEGIN
  INSERT INTO ForcaPlano (DomComando, CodArea, DomTipo, IDPlano, IdAnel, TxtPeriodo, CodUsuario)
  VALUES (pDomComando, pCodArea, IFNULL((SELECT DomTipo FROM Areas WHERE CodArea = pCodArea), ''),
          IFNULL(pIDPlano, ''), IFNULL(pIdAnel, '0'), IFNULL(pTxtPeriodo, ''), IFNULL(pCodUsuario, 0));
  SELECT LAST_INSERT_ID() AS CodForcaPlano;
END//

CREATE OR REPLACE PROCEDURE PPinsForcaPlanoLog(pCodForcaPlano INT, pLogForcaPlano VARCHAR(1000))
BEGIN
  INSERT INTO ForcaPlanoLog (CodForcaPlano, LogForcaPlano) VALUES (pCodForcaPlano, pLogForcaPlano);
END//

CREATE OR REPLACE PROCEDURE PPSelForcaPlanoLog(pCodForcaPlano INT)
BEGIN
  SELECT f.DomComando, l.LogForcaPlano FROM ForcaPlanoLog l
  JOIN ForcaPlano f ON f.CodForcaPlano = l.CodForcaPlano
  WHERE l.CodForcaPlano = pCodForcaPlano ORDER BY l.CodForcaPlanoLog;
END//

-- A command frame sent to one controller; the answer comes in PPUpdHistoricoFP.
CREATE OR REPLACE PROCEDURE PPInsHistoricoFP(pCodForcaPlano INT, pNomControlador VARCHAR(100),
  pTxtComando VARCHAR(500), pDomSucesso CHAR(1))
BEGIN
  INSERT INTO HistoricoFP (CodForcaPlano, NomControlador, TxtComando, DomSucesso)
  VALUES (pCodForcaPlano, pNomControlador, pTxtComando, IFNULL(pDomSucesso, 'N'));
END//

CREATE OR REPLACE PROCEDURE PPUpdHistoricoFP(pCodForcaPlano INT, pNomControlador VARCHAR(100),
  pTxtResultado VARCHAR(500), pDomSucesso CHAR(1))
BEGIN
  UPDATE HistoricoFP SET TxtResultado = pTxtResultado, DomSucesso = pDomSucesso
  WHERE CodForcaPlano = pCodForcaPlano AND NomControlador = pNomControlador;
END//

CREATE OR REPLACE PROCEDURE PPSelHistoricoFP(pCodForcaPlano INT, pDomTipo CHAR(2))
BEGIN
  SELECT h.NomControlador, f.DomComando, f.IDPlano, f.TxtPeriodo, h.DomSucesso, h.TxtResultado
  FROM HistoricoFP h JOIN ForcaPlano f ON f.CodForcaPlano = h.CodForcaPlano
  WHERE h.CodForcaPlano = pCodForcaPlano AND f.DomTipo = pDomTipo
  ORDER BY h.NomControlador;
END//

CREATE OR REPLACE PROCEDURE PPInsComandoWS(pTxtComando VARCHAR(500), pCodControlador INT, pCodUsuario INT)
BEGIN
  INSERT INTO ComandoWS (TxtComando, CodControlador, CodUsuario)
  VALUES (pTxtComando, IFNULL(pCodControlador, 0), IFNULL(pCodUsuario, 0));
END//

DELIMITER ;
