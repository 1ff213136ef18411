-- Verdes conflitantes, transições proibidas e entreverdes: the screens FrmConflitoVerde,
-- FrmTransicoesProibidas and FrmEntreverdesVP.
DELIMITER //

-- Green-conflict matrix of the controller's groups (row GFXX, columns GF01..GF24); a group that
-- has no row yet gets one with no conflicts.
CREATE OR REPLACE PROCEDURE PPSelConflitoVerde(pCodControlador INT)
BEGIN
  INSERT IGNORE INTO ConflitoVerde (CodControlador, GFXX)
  SELECT DISTINCT a.CodControlador, g.IDComponente
  FROM Grupos g JOIN Aneis a ON a.CodAnel = g.CodAnel WHERE a.CodControlador = pCodControlador;
  SELECT c.* FROM ConflitoVerde c
  WHERE c.CodControlador = pCodControlador AND c.GFXX IN
    (SELECT g.IDComponente FROM Grupos g JOIN Aneis a ON a.CodAnel = g.CodAnel WHERE a.CodControlador = pCodControlador)
  ORDER BY c.GFXX;
END//

-- One cell of the matrix: pGF conflicts (or not) with the group pGFXX.
CREATE OR REPLACE PROCEDURE PPUpdConflitoVerde(pCodControlador INT, pGFXX VARCHAR(10), pGF VARCHAR(10), pDomConflito BOOLEAN)
BEGIN
  IF pGF NOT REGEXP '^GF(0[1-9]|1[0-9]|2[0-4])$' THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Grupo inválido';
  END IF;
  INSERT IGNORE INTO ConflitoVerde (CodControlador, GFXX) VALUES (pCodControlador, pGFXX);
  SET @vConf = pDomConflito, @vCod = pCodControlador, @vGFXX = pGFXX;
  PREPARE st FROM CONCAT('UPDATE ConflitoVerde SET ', pGF, ' = ? WHERE CodControlador = ? AND GFXX = ?');
  EXECUTE st USING @vConf, @vCod, @vGFXX;
  DEALLOCATE PREPARE st;
END//

-- Every transition origin -> destination between two stages of the ring, whether it is forbidden
-- (matrix TransicaoProibida, row ESXX = origin, column = destination) and its alternative stage.
CREATE OR REPLACE PROCEDURE PPSelTransicoesProibidas(pCodAnel INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmpTransicoes (
    IDEstagioO VARCHAR(10), IDEstagioD VARCHAR(10), DomProibida BOOLEAN, IDEstagioA VARCHAR(10));
  INSERT INTO tmpTransicoes
  SELECT o.IDEstagio, d.IDEstagio,
         IFNULL(CASE d.IDEstagio WHEN 'ES01' THEN t.ES01 WHEN 'ES02' THEN t.ES02 WHEN 'ES03' THEN t.ES03
           WHEN 'ES04' THEN t.ES04 WHEN 'ES05' THEN t.ES05 WHEN 'ES06' THEN t.ES06 WHEN 'ES07' THEN t.ES07
           WHEN 'ES08' THEN t.ES08 WHEN 'ES09' THEN t.ES09 WHEN 'ES10' THEN t.ES10 WHEN 'ES11' THEN t.ES11
           WHEN 'ES12' THEN t.ES12 WHEN 'ES13' THEN t.ES13 WHEN 'ES14' THEN t.ES14 WHEN 'ES15' THEN t.ES15
           WHEN 'ES16' THEN t.ES16 END, FALSE),
         IFNULL(ea.IDEstagio, '')
  FROM Estagios o
  JOIN Estagios d ON d.CodAnel = o.CodAnel AND d.CodEstagio <> o.CodEstagio
  LEFT JOIN TransicaoProibida t ON t.CodAnel = o.CodAnel AND t.ESXX = o.IDEstagio
  LEFT JOIN EstagioAlternativo a ON a.CodAnel = o.CodAnel AND a.CodEstagioO = o.CodEstagio AND a.CodEstagioD = d.CodEstagio
  LEFT JOIN Estagios ea ON ea.CodEstagio = a.CodEstagioA
  WHERE o.CodAnel = pCodAnel;
  SELECT IDEstagioO, IDEstagioD, DomProibida, IDEstagioA FROM tmpTransicoes ORDER BY IDEstagioO, IDEstagioD;
  DROP TEMPORARY TABLE tmpTransicoes;
END//

-- Marks (or clears) the transition origin -> destination of the ring as forbidden, with the
-- stage run instead; a transition that is not forbidden keeps no alternative.
CREATE OR REPLACE PROCEDURE PPUpdTransicaoProibida(pCodAnel INT, pIDEstagioO VARCHAR(10), pIDEstagioD VARCHAR(10),
  pDomProibida BOOLEAN, pIDEstagioA VARCHAR(10))
BEGIN
  DECLARE vCodO, vCodD INT;
  IF pIDEstagioD NOT REGEXP '^ES(0[1-9]|1[0-6])$' THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Estágio inválido';
  END IF;
  INSERT IGNORE INTO TransicaoProibida (CodAnel, ESXX) VALUES (pCodAnel, pIDEstagioO);
  SET @vProib = pDomProibida, @vCod = pCodAnel, @vESXX = pIDEstagioO;
  PREPARE st FROM CONCAT('UPDATE TransicaoProibida SET ', pIDEstagioD, ' = ? WHERE CodAnel = ? AND ESXX = ?');
  EXECUTE st USING @vProib, @vCod, @vESXX;
  DEALLOCATE PREPARE st;
  SELECT CodEstagio INTO vCodO FROM Estagios WHERE CodAnel = pCodAnel AND IDEstagio = pIDEstagioO;
  SELECT CodEstagio INTO vCodD FROM Estagios WHERE CodAnel = pCodAnel AND IDEstagio = pIDEstagioD;
  DELETE FROM EstagioAlternativo WHERE CodAnel = pCodAnel AND CodEstagioO = vCodO AND CodEstagioD = vCodD;
  IF pDomProibida THEN
    INSERT INTO EstagioAlternativo (CodAnel, CodEstagioO, CodEstagioD, CodEstagioA)
    SELECT pCodAnel, vCodO, vCodD, CodEstagio FROM Estagios WHERE CodAnel = pCodAnel AND IDEstagio = pIDEstagioA;
  END IF;
END//

-- Intergreens the ring needs in table pNumTabela for its groups of kind pDomTipo ('GV'/'GP'):
-- one per group and pair of stages where the group is green in the origin and not in the
-- destination, with the times already set (NULL while missing).
CREATE OR REPLACE PROCEDURE PPSelEntreVerdes(pCodAnel INT, pNumTabela INT, pDomTipo CHAR(2))
BEGIN
  SELECT g.CodGrupo, g.IDComponente, o.CodEstagio AS CodEstagioO, o.IDEstagio AS IDEstagioO,
         d.CodEstagio AS CodEstagioD, d.IDEstagio AS IDEstagioD, ev.TAmarelo, ev.TVermelhoL
  FROM Grupos g
  JOIN Componentes c ON c.CodComponente = g.CodComponente AND c.DomTipo = pDomTipo
  JOIN EstagioGrupos eo ON eo.CodGrupo = g.CodGrupo
  JOIN Estagios o ON o.CodEstagio = eo.CodEstagio
  JOIN Estagios d ON d.CodAnel = g.CodAnel AND d.CodEstagio <> o.CodEstagio
  LEFT JOIN EstagioGrupos ed ON ed.CodGrupo = g.CodGrupo AND ed.CodEstagio = d.CodEstagio
  LEFT JOIN EntreVerdes ev ON ev.CodGrupo = g.CodGrupo AND ev.CodEstagioO = o.CodEstagio
    AND ev.CodEstagioD = d.CodEstagio AND ev.NumTabela = pNumTabela
  WHERE g.CodAnel = pCodAnel AND ed.CodGrupo IS NULL
  ORDER BY g.IDComponente, o.IDEstagio, d.IDEstagio;
END//

-- Saves the times of one intergreen of table pNumTabela.
CREATE OR REPLACE PROCEDURE PPUpdEntreVerdes(pCodAnel INT, pCodGrupo INT, pCodEstagioO INT, pCodEstagioD INT,
  pTAmarelo INT, pTVermelhoL INT, pNumTabela INT)
BEGIN
  INSERT INTO EntreVerdes (CodAnel, CodGrupo, CodEstagioO, CodEstagioD, TAmarelo, TVermelhoL, NumTabela)
  VALUES (pCodAnel, pCodGrupo, pCodEstagioO, pCodEstagioD, pTAmarelo, pTVermelhoL, pNumTabela)
  ON DUPLICATE KEY UPDATE TAmarelo = pTAmarelo, TVermelhoL = pTVermelhoL;
END//

DELIMITER ;
