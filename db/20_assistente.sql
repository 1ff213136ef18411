-- Assistente (FrmAssistente): the checks of a controller's programming, per ring and general.
-- A check answers 'sim' or 'não' ('não' blocks the export); counts answer a number.
-- The ring is given by its ordinal 1..4 (rings in IDAnel order), as the screen shows them.
DELIMITER //

CREATE OR REPLACE FUNCTION FNCodAnel(pCodControlador INT, pAnel INT) RETURNS INT READS SQL DATA
BEGIN
  DECLARE vCod INT DEFAULT 0;
  DECLARE vPula INT DEFAULT GREATEST(IFNULL(pAnel, 1) - 1, 0);
  SELECT CodAnel INTO vCod FROM Aneis WHERE CodControlador = pCodControlador ORDER BY IDAnel LIMIT vPula, 1;
  RETURN vCod;
END//

CREATE OR REPLACE FUNCTION FNSimNao(p BOOLEAN) RETURNS VARCHAR(3) DETERMINISTIC
  RETURN IF(p, 'sim', 'não')//

-- Cell of the forbidden-transition matrix of a ring (row ESXX = origin, column pES = destination).
CREATE OR REPLACE FUNCTION FNTransicaoProibida(pCodAnel INT, pESXX VARCHAR(10), pES VARCHAR(10)) RETURNS BOOLEAN READS SQL DATA
BEGIN
  DECLARE v BOOLEAN DEFAULT FALSE;
  SELECT CASE pES
    WHEN 'ES01' THEN ES01 WHEN 'ES02' THEN ES02 WHEN 'ES03' THEN ES03 WHEN 'ES04' THEN ES04
    WHEN 'ES05' THEN ES05 WHEN 'ES06' THEN ES06 WHEN 'ES07' THEN ES07 WHEN 'ES08' THEN ES08
    WHEN 'ES09' THEN ES09 WHEN 'ES10' THEN ES10 WHEN 'ES11' THEN ES11 WHEN 'ES12' THEN ES12
    WHEN 'ES13' THEN ES13 WHEN 'ES14' THEN ES14 WHEN 'ES15' THEN ES15 WHEN 'ES16' THEN ES16
    ELSE FALSE END INTO v
  FROM TransicaoProibida WHERE CodAnel = pCodAnel AND ESXX = pESXX;
  RETURN IFNULL(v, FALSE);
END//

-- Cell of the green-conflict matrix of a controller (row GFXX, column pGF).
CREATE OR REPLACE FUNCTION FNConflitoVerde(pCodControlador INT, pGFXX VARCHAR(10), pGF VARCHAR(10)) RETURNS BOOLEAN READS SQL DATA
BEGIN
  DECLARE v BOOLEAN DEFAULT FALSE;
  SELECT CASE pGF
    WHEN 'GF01' THEN GF01 WHEN 'GF02' THEN GF02 WHEN 'GF03' THEN GF03 WHEN 'GF04' THEN GF04
    WHEN 'GF05' THEN GF05 WHEN 'GF06' THEN GF06 WHEN 'GF07' THEN GF07 WHEN 'GF08' THEN GF08
    WHEN 'GF09' THEN GF09 WHEN 'GF10' THEN GF10 WHEN 'GF11' THEN GF11 WHEN 'GF12' THEN GF12
    WHEN 'GF13' THEN GF13 WHEN 'GF14' THEN GF14 WHEN 'GF15' THEN GF15 WHEN 'GF16' THEN GF16
    WHEN 'GF17' THEN GF17 WHEN 'GF18' THEN GF18 WHEN 'GF19' THEN GF19 WHEN 'GF20' THEN GF20
    WHEN 'GF21' THEN GF21 WHEN 'GF22' THEN GF22 WHEN 'GF23' THEN GF23 WHEN 'GF24' THEN GF24
    ELSE FALSE END INTO v
  FROM ConflitoVerde WHERE CodControlador = pCodControlador AND GFXX = pGFXX;
  RETURN IFNULL(v, FALSE);
END//

CREATE OR REPLACE PROCEDURE PPSelQuantAneis(pCodControlador INT)
  SELECT COUNT(*) AS QtAneis FROM Aneis WHERE CodControlador = pCodControlador//

CREATE OR REPLACE PROCEDURE PPSelQuantEstagios(pCodControlador INT, pAnel INT)
  SELECT COUNT(*) AS QtEstagios FROM Estagios WHERE CodAnel = FNCodAnel(pCodControlador, pAnel)//

CREATE OR REPLACE PROCEDURE PPSelQtPlanos(pCodControlador INT, pAnel INT)
  SELECT COUNT(*) AS QtPlanos FROM Planos WHERE CodAnel = FNCodAnel(pCodControlador, pAnel)//

CREATE OR REPLACE PROCEDURE PPSelQtEventos(pCodControlador INT, pAnel INT)
  SELECT COUNT(*) AS QtEventos FROM Eventos WHERE CodAnel = FNCodAnel(pCodControlador, pAnel)//

-- Every stage of the ring has its TMPE (minimum stage time).
CREATE OR REPLACE PROCEDURE PPSelTMPEEstagios(pCodControlador INT, pAnel INT)
BEGIN
  DECLARE vAnel INT DEFAULT FNCodAnel(pCodControlador, pAnel);
  SELECT FNSimNao(EXISTS (SELECT 1 FROM Estagios WHERE CodAnel = vAnel)
              AND NOT EXISTS (SELECT 1 FROM Estagios WHERE CodAnel = vAnel AND TMPE <= 0)) AS Ok;
END//

-- Every group of the ring has its TVS (safety green time).
CREATE OR REPLACE PROCEDURE PPSelTVSGrupos(pCodControlador INT, pAnel INT)
BEGIN
  DECLARE vAnel INT DEFAULT FNCodAnel(pCodControlador, pAnel);
  SELECT FNSimNao(EXISTS (SELECT 1 FROM Grupos WHERE CodAnel = vAnel)
              AND NOT EXISTS (SELECT 1 FROM Grupos WHERE CodAnel = vAnel AND TVS <= 0)) AS Ok;
END//

-- A group that is green in the origin stage and not in the destination has an intergreen
-- for that change, in every intergreen table the ring's plans use (table 1 when none).
CREATE OR REPLACE PROCEDURE PPSelEntVdGrupos(pCodControlador INT, pAnel INT)
BEGIN
  DECLARE vAnel INT DEFAULT FNCodAnel(pCodControlador, pAnel);
  SELECT FNSimNao(NOT EXISTS (
    SELECT 1 FROM EstagioGrupos eg
    JOIN Estagios o ON o.CodEstagio = eg.CodEstagio AND o.CodAnel = vAnel
    JOIN Estagios d ON d.CodAnel = vAnel AND d.CodEstagio <> o.CodEstagio
    JOIN (SELECT DISTINCT TbEntreVerdes AS NumTabela FROM Planos WHERE CodAnel = vAnel
          UNION SELECT 1 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Planos WHERE CodAnel = vAnel)) t
    WHERE NOT EXISTS (SELECT 1 FROM EstagioGrupos x WHERE x.CodEstagio = d.CodEstagio AND x.CodGrupo = eg.CodGrupo)
      AND NOT EXISTS (SELECT 1 FROM EntreVerdes v WHERE v.CodGrupo = eg.CodGrupo AND v.CodEstagioO = o.CodEstagio
                      AND v.CodEstagioD = d.CodEstagio AND v.NumTabela = t.NumTabela))) AS Ok;
END//

-- Every forbidden transition of the ring has its alternative stage.
CREATE OR REPLACE PROCEDURE PPSelEstagioAlternativo(pCodControlador INT, pAnel INT)
BEGIN
  DECLARE vAnel INT DEFAULT FNCodAnel(pCodControlador, pAnel);
  SELECT FNSimNao(NOT EXISTS (
    SELECT 1 FROM Estagios o JOIN Estagios d ON d.CodAnel = o.CodAnel AND d.CodEstagio <> o.CodEstagio
    WHERE o.CodAnel = vAnel AND FNTransicaoProibida(vAnel, o.IDEstagio, d.IDEstagio)
      AND NOT EXISTS (SELECT 1 FROM EstagioAlternativo a WHERE a.CodAnel = vAnel
                      AND a.CodEstagioO = o.CodEstagio AND a.CodEstagioD = d.CodEstagio))) AS Ok;
END//

-- The greens and intergreens of each plan of the ring that has stages add up to its cycle.
CREATE OR REPLACE PROCEDURE PPSelPlanosEstagiosTempo(pCodControlador INT, pAnel INT)
BEGIN
  DECLARE vAnel INT DEFAULT FNCodAnel(pCodControlador, pAnel);
  SELECT FNSimNao(NOT EXISTS (
    SELECT 1 FROM Planos p JOIN PlanoEstagio pe ON pe.CodPlano = p.CodPlano
    WHERE p.CodAnel = vAnel GROUP BY p.CodPlano, p.NumCiclo
    HAVING SUM(pe.TempoVD + pe.TempoETV) <> p.NumCiclo)) AS Ok;
END//

-- Each group delay is shorter than the green of its origin stage in every plan (shown only).
CREATE OR REPLACE PROCEDURE PPValidaAtrasoGrupoTempoVD(pCodControlador INT, pAnel INT)
BEGIN
  DECLARE vAnel INT DEFAULT FNCodAnel(pCodControlador, pAnel);
  SELECT FNSimNao(NOT EXISTS (
    SELECT 1 FROM AtrasoGrupos a JOIN PlanoEstagio pe ON pe.CodEstagio = a.CodEstagioO
    WHERE a.CodAnel = vAnel AND a.NumTempo >= pe.TempoVD)) AS Ok;
END//

-- Every group of the ring is green in some stage and every stage has a green group.
CREATE OR REPLACE PROCEDURE PPChecaGrupoEstagios(pCodControlador INT, pAnel INT)
BEGIN
  DECLARE vAnel INT DEFAULT FNCodAnel(pCodControlador, pAnel);
  SELECT FNSimNao(EXISTS (SELECT 1 FROM Estagios WHERE CodAnel = vAnel)
    AND NOT EXISTS (SELECT 1 FROM Grupos g WHERE g.CodAnel = vAnel
                    AND NOT EXISTS (SELECT 1 FROM EstagioGrupos eg WHERE eg.CodGrupo = g.CodGrupo))
    AND NOT EXISTS (SELECT 1 FROM Estagios e WHERE e.CodAnel = vAnel
                    AND NOT EXISTS (SELECT 1 FROM EstagioGrupos eg WHERE eg.CodEstagio = e.CodEstagio))) AS Ok;
END//

-- No stage of the controller has two conflicting groups green together.
CREATE OR REPLACE PROCEDURE PPSelConflitoVerdeCk(pCodControlador INT, pAnel INT)
BEGIN
  SELECT FNSimNao(NOT EXISTS (
    SELECT 1 FROM EstagioGrupos a
    JOIN EstagioGrupos b ON b.CodEstagio = a.CodEstagio AND b.CodGrupo <> a.CodGrupo
    JOIN Grupos ga ON ga.CodGrupo = a.CodGrupo JOIN Grupos gb ON gb.CodGrupo = b.CodGrupo
    JOIN Aneis an ON an.CodAnel = ga.CodAnel
    WHERE an.CodControlador = pCodControlador
      AND FNConflitoVerde(pCodControlador, ga.IDComponente, gb.IDComponente))) AS Ok;
END//

DELIMITER ;
