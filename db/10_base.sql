-- Functions and procedures shared by every screen: the main window, the Assistente, audit, login.
DELIMITER //

-- 'True'/'true'/'1'/'S' as the screens and the XML files write a flag -> TRUE.
CREATE OR REPLACE FUNCTION FNBool(p VARCHAR(10)) RETURNS BOOLEAN DETERMINISTIC
  RETURN LOWER(TRIM(IFNULL(p, ''))) IN ('true', '1', 's', 'sim')//

-- Controller-level id of a ring ordinal: 1 -> 'AN01'.
CREATE OR REPLACE FUNCTION FNIDAnel(p VARCHAR(10)) RETURNS VARCHAR(10) DETERMINISTIC
  RETURN CONCAT('AN', LPAD(TRIM(p), 2, '0'))//

CREATE OR REPLACE PROCEDURE PPSelControladores()
BEGIN
  SELECT CodControlador, NomControlador, Localizacao, NSMEE, NSMEECJ1, NSMEECJ2, NSMEECJ3,
         NumLatitude, NumLogitude, ModControlador, FirmwareControlador, NumPortaCentral, DatCriacao
  FROM Controladores ORDER BY NomControlador;
END//

CREATE OR REPLACE PROCEDURE PPSelAneis(pCodControlador INT)
BEGIN
  SELECT CodAnel, CodControlador, IDAnel, Localizacao, CLAIntersecao, NSMEE, NumLatitude,
         NumLongitude, DomManual, DomPlanoEspecial
  FROM Aneis WHERE CodControlador = pCodControlador ORDER BY IDAnel;
END//

CREATE OR REPLACE PROCEDURE PPSelEstagios(pCodAnel INT)
BEGIN
  SELECT CodEstagio, CodAnel, IDEstagio, DPrioritaria, TMPE
  FROM Estagios WHERE CodAnel = pCodAnel ORDER BY IDEstagio;
END//

CREATE OR REPLACE PROCEDURE PPRegAuditoriaComandoCental(pCodControlador INT, pCodUsuario INT,
  pTxtMensagem VARCHAR(1000), pDomOrigem VARCHAR(2))
BEGIN
  INSERT INTO Auditoria (CodControlador, CodUsuario, TxtMensagem, DomOrigem)
  VALUES (IFNULL(pCodControlador, 0), IFNULL(pCodUsuario, 0), IFNULL(pTxtMensagem, ''), IFNULL(pDomOrigem, ''));
END//

-- Login: one row (CodUsuario, NomUsuario, GrupoUsr) when login and password match an active user.
CREATE OR REPLACE PROCEDURE PPSelUsuarioLogin(pTxtLogin VARCHAR(50), pTxtSenha VARCHAR(100))
BEGIN
  SELECT CodUsuario, NomUsuario, GrupoUsr FROM Usuarios
  WHERE TxtLogin = pTxtLogin AND TxtSenha = pTxtSenha AND DomAtivo = 'S';
END//

CREATE OR REPLACE PROCEDURE PPSelPortaControlador(pNomControlador VARCHAR(100))
BEGIN
  SELECT NumPortaCentral FROM Controladores WHERE NomControlador = pNomControlador;
END//

DELIMITER ;

DELIMITER //
CREATE OR REPLACE PROCEDURE PPSelUsuariosDisp()
  SELECT TxtLogin, NomUsuario, TxtSenha FROM Usuarios WHERE DomAtivo = 'S' ORDER BY TxtLogin//
DELIMITER ;
