-- Export to the controller (FrmExportaDados): the audit of an upload ("Upload XML").
DELIMITER //

CREATE OR REPLACE PROCEDURE PPRegAuditoriaAtuPlano(pCodControlador INT, pCodUsuario INT, pDomOrigem VARCHAR(2))
  CALL PPRegAuditoriaComandoCental(pCodControlador, pCodUsuario, 'ATUALIZAR PLANO', pDomOrigem)//

DELIMITER ;
