-- Areas screen (FrmAreaControlador): sub-areas 'SA' and groupings 'AG' and their controllers.
DELIMITER //

CREATE OR REPLACE PROCEDURE PPSelAreas()
BEGIN
  SELECT CodArea, NomArea, TxtCor, DomTipo FROM Areas ORDER BY CodArea;
END//

CREATE OR REPLACE PROCEDURE PPInsAreas(pNomArea VARCHAR(150), pDomTipo CHAR(2), pTxtCor VARCHAR(20))
BEGIN
  INSERT INTO Areas (NomArea, DomTipo, TxtCor) VALUES (pNomArea, pDomTipo, IFNULL(pTxtCor, ''));
END//

-- Called with the key alone (the other values NULL) it deletes the area.
CREATE OR REPLACE PROCEDURE PPUpdAreas(pCodArea INT, pNomArea VARCHAR(150), pDomTipo CHAR(2), pTxtCor VARCHAR(20))
BEGIN
  IF pNomArea IS NULL THEN
    DELETE FROM AreaControlador WHERE CodArea = pCodArea;
    CALL PPDelPoligono(pCodArea);
    DELETE FROM Areas WHERE CodArea = pCodArea;
  ELSE
    UPDATE Areas SET NomArea = pNomArea, DomTipo = pDomTipo, TxtCor = IFNULL(pTxtCor, '')
    WHERE CodArea = pCodArea;
  END IF;
END//

-- Controllers that are in no area of this kind yet.
CREATE OR REPLACE PROCEDURE PPSelAreaControladorDisp(pCodArea INT, pDomTipo CHAR(2))
BEGIN
  SELECT c.NomControlador, c.CodControlador FROM Controladores c
  WHERE NOT EXISTS (SELECT 1 FROM AreaControlador a
                    WHERE a.CodControlador = c.CodControlador AND a.DomTipo = pDomTipo)
  ORDER BY c.NomControlador;
END//

CREATE OR REPLACE PROCEDURE PPSelAreaControladorArea(pCodArea INT, pDomTipo CHAR(2))
BEGIN
  SELECT c.NomControlador, c.CodControlador FROM Controladores c
  JOIN AreaControlador a ON a.CodControlador = c.CodControlador
  WHERE a.CodArea = pCodArea AND a.DomTipo = pDomTipo
  ORDER BY c.NomControlador;
END//

CREATE OR REPLACE PROCEDURE PPInsAreaControlador(pCodArea INT, pCodControlador INT, pDomTipo CHAR(2))
BEGIN
  INSERT IGNORE INTO AreaControlador (CodArea, CodControlador, DomTipo) VALUES (pCodArea, pCodControlador, pDomTipo);
END//

CREATE OR REPLACE PROCEDURE PPDelAreaControlador(pCodArea INT, pCodControlador INT, pDomTipo CHAR(2))
BEGIN
  DELETE FROM AreaControlador WHERE CodArea = pCodArea AND CodControlador = pCodControlador AND DomTipo = pDomTipo;
END//

CREATE OR REPLACE PROCEDURE PPDelPoligono(pCodArea INT)
BEGIN
  DELETE FROM Poligono WHERE CodArea = pCodArea;
END//

DELIMITER ;
