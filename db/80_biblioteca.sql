-- Library parts: the report runner's catalogue (ProcessaAI) and the loop dashboard's data (RJCodeUI_M1).
DELIMITER //

CREATE TABLE IF NOT EXISTS Relatorios (
  CodRelatorio INT AUTO_INCREMENT PRIMARY KEY,
  DesRelatorio VARCHAR(200) NOT NULL DEFAULT '',
  MemObs VARCHAR(500) NOT NULL DEFAULT '',
  NomReport VARCHAR(100) NOT NULL DEFAULT '',
  NomProcedureR VARCHAR(64) NOT NULL DEFAULT '',
  DomParam1 CHAR(1) NOT NULL DEFAULT 'X', Tam1 SMALLINT NOT NULL DEFAULT 100, DesParametro1 VARCHAR(100) NOT NULL DEFAULT '', Proc1 VARCHAR(64) NOT NULL DEFAULT '', LabelParam1 VARCHAR(50) NOT NULL DEFAULT '',
  DomParam2 CHAR(1) NOT NULL DEFAULT 'X', Tam2 SMALLINT NOT NULL DEFAULT 100, DesParametro2 VARCHAR(100) NOT NULL DEFAULT '', Proc2 VARCHAR(64) NOT NULL DEFAULT '', LabelParam2 VARCHAR(50) NOT NULL DEFAULT '',
  DomParam3 CHAR(1) NOT NULL DEFAULT 'X', Tam3 SMALLINT NOT NULL DEFAULT 100, DesParametro3 VARCHAR(100) NOT NULL DEFAULT '', Proc3 VARCHAR(64) NOT NULL DEFAULT '', LabelParam3 VARCHAR(50) NOT NULL DEFAULT '',
  DomParam4 CHAR(1) NOT NULL DEFAULT 'X', Tam4 SMALLINT NOT NULL DEFAULT 100, DesParametro4 VARCHAR(100) NOT NULL DEFAULT '', Proc4 VARCHAR(64) NOT NULL DEFAULT '', LabelParam4 VARCHAR(50) NOT NULL DEFAULT '',
  DomParam5 CHAR(1) NOT NULL DEFAULT 'X', Tam5 SMALLINT NOT NULL DEFAULT 100, DesParametro5 VARCHAR(100) NOT NULL DEFAULT '', Proc5 VARCHAR(64) NOT NULL DEFAULT '', LabelParam5 VARCHAR(50) NOT NULL DEFAULT '',
  DomParam6 CHAR(1) NOT NULL DEFAULT 'X', Tam6 SMALLINT NOT NULL DEFAULT 100, DesParametro6 VARCHAR(100) NOT NULL DEFAULT '', Proc6 VARCHAR(64) NOT NULL DEFAULT '', LabelParam6 VARCHAR(50) NOT NULL DEFAULT ''
) ENGINE=InnoDB//

INSERT IGNORE INTO Relatorios (CodRelatorio, DesRelatorio, MemObs, NomReport, NomProcedureR,
  DomParam1, Tam1, DesParametro1, LabelParam1, DomParam2, Tam2, DesParametro2, LabelParam2,
  DomParam3, Tam3, DesParametro3, Proc3, LabelParam3) VALUES
  (1, 'Auditoria por Período', 'COMANDOS E ACESSOS REGISTRADOS POR USUÁRIO', 'RptAuditoria', 'PPRelAuditoria',
   'D', 200, 'Data inicial', 'Data Inicial', 'D', 200, 'Data final', 'Data Final', 'E', 200, 'Usuário', 'PPSelListaUsuarios', 'Usuário')//
INSERT IGNORE INTO Relatorios (CodRelatorio, DesRelatorio, MemObs, NomReport, NomProcedureR,
  DomParam1, Tam1, DesParametro1, LabelParam1) VALUES
  (2, 'Controladores por Localização', 'CONTROLADORES CUJA LOCALIZAÇÃO CONTÉM O TEXTO', 'RptControladores', 'PPRelControladores',
   'A', 200, 'Parte da localização', 'Localização')//

CREATE OR REPLACE PROCEDURE PPSelRelatorios()
BEGIN
  SELECT * FROM Relatorios ORDER BY DesRelatorio;
END//

-- A report row; pCod NULL adds a new one.
CREATE OR REPLACE PROCEDURE PPUpdRelatorios(pCod INT, pDes VARCHAR(200), pObs VARCHAR(500), pRpt VARCHAR(100), pProc VARCHAR(64),
  pD1 CHAR(1), pT1 SMALLINT, pP1 VARCHAR(100), pR1 VARCHAR(64), pL1 VARCHAR(50),
  pD2 CHAR(1), pT2 SMALLINT, pP2 VARCHAR(100), pR2 VARCHAR(64), pL2 VARCHAR(50),
  pD3 CHAR(1), pT3 SMALLINT, pP3 VARCHAR(100), pR3 VARCHAR(64), pL3 VARCHAR(50),
  pD4 CHAR(1), pT4 SMALLINT, pP4 VARCHAR(100), pR4 VARCHAR(64), pL4 VARCHAR(50),
  pD5 CHAR(1), pT5 SMALLINT, pP5 VARCHAR(100), pR5 VARCHAR(64), pL5 VARCHAR(50),
  pD6 CHAR(1), pT6 SMALLINT, pP6 VARCHAR(100), pR6 VARCHAR(64), pL6 VARCHAR(50))
BEGIN
  REPLACE INTO Relatorios VALUES (pCod, pDes, pObs, pRpt, pProc, pD1, pT1, pP1, pR1, pL1, pD2, pT2, pP2, pR2, pL2,
    pD3, pT3, pP3, pR3, pL3, pD4, pT4, pP4, pR4, pL4, pD5, pT5, pP5, pR5, pL5, pD6, pT6, pP6, pR6, pL6);
END//

CREATE OR REPLACE PROCEDURE PPDelRelatorios(pCod INT)
BEGIN
  DELETE FROM Relatorios WHERE CodRelatorio = pCod;
END//

-- Drop-down list of a report parameter: Display and Value.
CREATE OR REPLACE PROCEDURE PPSelListaUsuarios()
BEGIN
  SELECT NomUsuario AS Display, CodUsuario AS Value FROM Usuarios ORDER BY NomUsuario;
END//

CREATE OR REPLACE PROCEDURE PPRelAuditoria(pDatIni DATE, pDatFim DATE, pCodUsuario INT)
BEGIN
  SELECT a.DatAuditoria, c.NomControlador, u.NomUsuario, a.TxtMensagem, a.DomOrigem
  FROM Auditoria a LEFT JOIN Controladores c ON c.CodControlador = a.CodControlador
  LEFT JOIN Usuarios u ON u.CodUsuario = a.CodUsuario
  WHERE a.DatAuditoria >= pDatIni AND a.DatAuditoria < pDatFim + INTERVAL 1 DAY
    AND (pCodUsuario IS NULL OR a.CodUsuario = pCodUsuario)
  ORDER BY a.DatAuditoria;
END//

CREATE OR REPLACE PROCEDURE PPRelControladores(pLocal VARCHAR(200))
BEGIN
  SELECT CodControlador, NomControlador, Localizacao, ModControlador, FirmwareControlador
  FROM Controladores WHERE Localizacao LIKE CONCAT('%', IFNULL(pLocal, ''), '%') ORDER BY NomControlador;
END//

-- Loop dashboard: places with loops, the loops of a watch point, and the vehicle counts.
CREATE TABLE IF NOT EXISTS EndLaco (
  Cod INT AUTO_INCREMENT PRIMARY KEY,
  TxtLocal VARCHAR(200) NOT NULL UNIQUE
) ENGINE=InnoDB//

CREATE TABLE IF NOT EXISTS PontoVigia (
  IDEquipamento VARCHAR(20) NOT NULL,
  IDLaco VARCHAR(20) NOT NULL,
  CodLocal INT NOT NULL,
  Datini DATE NOT NULL,
  DatFina DATE NULL,
  PRIMARY KEY (IDEquipamento, IDLaco)
) ENGINE=InnoDB//

CREATE TABLE IF NOT EXISTS VolumetriaLaco (
  CodLocal INT NOT NULL,
  IDLaco VARCHAR(20) NOT NULL,
  DatHora DATETIME NOT NULL,
  TipoVeiculo VARCHAR(30) NOT NULL,
  Quantidade INT NOT NULL DEFAULT 0,
  PRIMARY KEY (CodLocal, IDLaco, DatHora, TipoVeiculo)
) ENGINE=InnoDB//

CREATE OR REPLACE PROCEDURE PPSelEndLaco()
BEGIN
  SELECT Cod, TxtLocal FROM EndLaco ORDER BY TxtLocal;
END//

-- The loops of one watch point; an id of zeros (the screen's default '00') or '' gives them all.
CREATE OR REPLACE PROCEDURE PPSelPontoVigia(pID VARCHAR(20))
BEGIN
  SELECT p.IDEquipamento, p.IDLaco, e.TxtLocal, p.Datini, p.DatFina
  FROM PontoVigia p JOIN EndLaco e ON e.Cod = p.CodLocal
  WHERE IFNULL(pID, '') REGEXP '^0*$' OR p.IDEquipamento = pID ORDER BY p.IDEquipamento, p.IDLaco;
END//

-- Counts of one place between two days and two times of day. pTipo: 1 per 15 minutes, 2 per hour,
-- 3 and 4 per vehicle type, 5 the total alone, 6 the five busiest hours.
CREATE OR REPLACE PROCEDURE PPSelVolumetriaFluxo(pLocal VARCHAR(200), pDatIni DATE, pDatFim DATE,
  pHorIni VARCHAR(8), pHorFim VARCHAR(8), pTipo INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpVol;
  CREATE TEMPORARY TABLE tmpVol AS
    SELECT v.DatHora, v.TipoVeiculo, v.Quantidade FROM VolumetriaLaco v JOIN EndLaco e ON e.Cod = v.CodLocal
    WHERE e.TxtLocal = pLocal AND DATE(v.DatHora) BETWEEN pDatIni AND pDatFim
      AND TIME(v.DatHora) BETWEEN IF(pHorIni REGEXP '^[0-9]{2}:[0-9]{2}', pHorIni, '00:00:00')
                              AND IF(pHorFim REGEXP '^[0-9]{2}:[0-9]{2}', pHorFim, '23:59:59');
  IF pTipo = 1 THEN
    SELECT DATE_FORMAT(DatHora - INTERVAL MINUTE(DatHora) % 15 MINUTE, '%H:%i') AS Horario, SUM(Quantidade) AS Total
    FROM tmpVol GROUP BY Horario ORDER BY Horario;
  ELSEIF pTipo = 2 THEN
    SELECT DATE_FORMAT(DatHora, '%H:00') AS Horario, SUM(Quantidade) AS Total FROM tmpVol GROUP BY Horario ORDER BY Horario;
  ELSEIF pTipo IN (3, 4) THEN
    SELECT TipoVeiculo, SUM(Quantidade) AS Total FROM tmpVol GROUP BY TipoVeiculo ORDER BY TipoVeiculo;
  ELSEIF pTipo = 6 THEN
    SELECT DATE_FORMAT(DatHora, '%H:00') AS Horario, SUM(Quantidade) AS Total FROM tmpVol GROUP BY Horario ORDER BY Total DESC LIMIT 5;
  ELSE
    SELECT IFNULL(SUM(Quantidade), 0) AS Total FROM tmpVol;
  END IF;
  DROP TEMPORARY TABLE tmpVol;
END//

-- A place with two loops and the day's counts, for the dashboard of the example.
INSERT IGNORE INTO EndLaco (Cod, TxtLocal) VALUES (1, 'Av. Central x Rua Um')//
INSERT IGNORE INTO PontoVigia VALUES ('01', 'L1', 1, '2024-01-01', NULL), ('01', 'L2', 1, '2024-01-01', NULL)//
INSERT IGNORE INTO VolumetriaLaco (CodLocal, IDLaco, DatHora, TipoVeiculo, Quantidade)
  WITH RECURSIVE q(n) AS (SELECT 0 UNION ALL SELECT n + 1 FROM q WHERE n < 95)
  SELECT 1, l.IDLaco, CURDATE() + INTERVAL q.n * 15 MINUTE, t.Tipo, 5 + (q.n * 7 + LENGTH(t.Tipo) * 3) % 40
  FROM q, (SELECT 'L1' AS IDLaco UNION ALL SELECT 'L2') l,
       (SELECT 'Carro' AS Tipo UNION ALL SELECT 'Moto' UNION ALL SELECT 'Caminhão') t//

DELIMITER ;
