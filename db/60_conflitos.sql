-- Verdes conflitantes, transições proibidas e entreverdes: what the screens FrmConflitoVerde,
-- FrmTransicoesProibidas and FrmEntreverdesVP read. They save through the import's procedures
-- (PPUpdConflitoVerdeXML, PPUpdTransicaoProibidaXML, PPupdEstagioAlternativoXML, PPInsEntreVerdesXML).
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

-- Every transition origin -> destination between two stages of the ring, whether it is forbidden
-- and its alternative stage ('' when none).
CREATE OR REPLACE PROCEDURE PPSelTransicoesProibidas(pCodAnel INT)
  SELECT o.IDEstagio AS IDEstagioO, d.IDEstagio AS IDEstagioD,
         FNTransicaoProibida(o.CodAnel, o.IDEstagio, d.IDEstagio) AS DomProibida, IFNULL(ea.IDEstagio, '') AS IDEstagioA
  FROM Estagios o
  JOIN Estagios d ON d.CodAnel = o.CodAnel AND d.CodEstagio <> o.CodEstagio
  LEFT JOIN EstagioAlternativo a ON a.CodAnel = o.CodAnel AND a.CodEstagioO = o.CodEstagio AND a.CodEstagioD = d.CodEstagio
  LEFT JOIN Estagios ea ON ea.CodEstagio = a.CodEstagioA
  WHERE o.CodAnel = pCodAnel
  ORDER BY o.IDEstagio, d.IDEstagio//

-- A transition that is no longer forbidden, or has no alternative chosen, keeps no alternative.
CREATE OR REPLACE PROCEDURE PPDelEstagioAlternativo(pCodAnel INT, pIDEstagioO VARCHAR(10), pIDEstagioD VARCHAR(10))
  DELETE FROM EstagioAlternativo
  WHERE CodAnel = pCodAnel AND CodEstagioO = FNCodEstagio(pCodAnel, pIDEstagioO) AND CodEstagioD = FNCodEstagio(pCodAnel, pIDEstagioD)//

-- Intergreens the ring needs in table pNumTabela for its groups of kind pDomTipo ('GV'/'GP'):
-- one per group and pair of stages where the group is green in the origin and not in the
-- destination, with the times already set (NULL while missing).
CREATE OR REPLACE PROCEDURE PPSelEntreVerdes(pCodAnel INT, pNumTabela INT, pDomTipo CHAR(2))
  SELECT g.IDComponente, o.IDEstagio AS IDEstagioO, d.IDEstagio AS IDEstagioD, ev.TAmarelo, ev.TVermelhoL
  FROM Grupos g
  JOIN Componentes c ON c.CodComponente = g.CodComponente AND c.DomTipo = pDomTipo
  JOIN EstagioGrupos eo ON eo.CodGrupo = g.CodGrupo
  JOIN Estagios o ON o.CodEstagio = eo.CodEstagio
  JOIN Estagios d ON d.CodAnel = g.CodAnel AND d.CodEstagio <> o.CodEstagio
  LEFT JOIN EstagioGrupos ed ON ed.CodGrupo = g.CodGrupo AND ed.CodEstagio = d.CodEstagio
  LEFT JOIN EntreVerdes ev ON ev.CodGrupo = g.CodGrupo AND ev.CodEstagioO = o.CodEstagio
    AND ev.CodEstagioD = d.CodEstagio AND ev.NumTabela = pNumTabela
  WHERE g.CodAnel = pCodAnel AND ed.CodGrupo IS NULL
  ORDER BY g.IDComponente, o.IDEstagio, d.IDEstagio//

DELIMITER ;
