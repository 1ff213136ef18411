-- Export to the controller (FrmExportaDados): the audit of an upload ("Upload XML").
DELIMITER //

CREATE OR REPLACE PROCEDURE PPRegAuditoriaAtuPlano(pCodControlador INT, pCodUsuario INT, pDomOrigem VARCHAR(2))
  INSERT INTO Auditoria (CodControlador, CodUsuario, TxtMensagem, DomOrigem)
  VALUES (IFNULL(pCodControlador, 0), IFNULL(pCodUsuario, 0), 'ATUALIZAR PLANO', IFNULL(pDomOrigem, ''))//

DELIMITER ;
