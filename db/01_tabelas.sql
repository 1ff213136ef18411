-- Tables of the programming database. Re-runnable: every table is created only when absent.
-- Ids of the programming are text as the controller uses them: IDAnel 'AN01', IDEstagio 'ES01',
-- IDComponente 'GF01', IDPlano 'PN01', IDDetetor 'DT01', IDGrupoDet 'GD001'.
-- Flags are BOOLEAN (read back as True/False); times of day are 'HH:mm:ss' text; a day mask is
-- 7 characters, Monday first, '_' for a day that is not set.

CREATE TABLE IF NOT EXISTS Controladores (
  CodControlador INT AUTO_INCREMENT PRIMARY KEY,
  NomControlador VARCHAR(100) NOT NULL UNIQUE,
  Localizacao VARCHAR(200) NOT NULL DEFAULT '',
  NSMEE VARCHAR(50) NOT NULL DEFAULT '',
  NSMEECJ1 VARCHAR(50) NOT NULL DEFAULT '',
  NSMEECJ2 VARCHAR(50) NOT NULL DEFAULT '',
  NSMEECJ3 VARCHAR(50) NOT NULL DEFAULT '',
  NumLatitude VARCHAR(30) NOT NULL DEFAULT '',
  NumLogitude VARCHAR(30) NOT NULL DEFAULT '',
  ModControlador VARCHAR(50) NOT NULL DEFAULT '',
  FirmwareControlador VARCHAR(50) NOT NULL DEFAULT '',
  NumPortaCentral VARCHAR(10) NOT NULL DEFAULT '',
  TxtIPControlador VARCHAR(50) NOT NULL DEFAULT '',
  DatCriacao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS Aneis (
  CodAnel INT AUTO_INCREMENT PRIMARY KEY,
  CodControlador INT NOT NULL,
  IDAnel VARCHAR(10) NOT NULL,
  Localizacao VARCHAR(200) NOT NULL DEFAULT '',
  CLAIntersecao VARCHAR(50) NOT NULL DEFAULT '',
  NSMEE VARCHAR(50) NOT NULL DEFAULT '',
  NumLatitude VARCHAR(30) NOT NULL DEFAULT '',
  NumLongitude VARCHAR(30) NOT NULL DEFAULT '',
  DomManual VARCHAR(10) NOT NULL DEFAULT '',
  DomPlanoEspecial VARCHAR(10) NOT NULL DEFAULT '',
  DomAtivo CHAR(1) NOT NULL DEFAULT 'S',
  KEY (CodControlador)
) ENGINE=InnoDB;

-- Kinds of component: groups 'GV' vehicle / 'GP' pedestrian, detectors 'DV' / 'DP'.
CREATE TABLE IF NOT EXISTS Componentes (
  CodComponente INT AUTO_INCREMENT PRIMARY KEY,
  DesComponente VARCHAR(50) NOT NULL,
  DomTipo CHAR(2) NOT NULL UNIQUE
) ENGINE=InnoDB;

INSERT IGNORE INTO Componentes (CodComponente, DesComponente, DomTipo) VALUES
  (1, 'Grupo Veicular', 'GV'), (2, 'Grupo Pedestre', 'GP'),
  (3, 'Detetor Veicular', 'DV'), (4, 'Detetor Pedestre', 'DP');

CREATE TABLE IF NOT EXISTS Estagios (
  CodEstagio INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  IDEstagio VARCHAR(10) NOT NULL,
  DPrioritaria BOOLEAN NOT NULL DEFAULT FALSE,
  TMPE INT NOT NULL DEFAULT 0,
  KEY (CodAnel)
) ENGINE=InnoDB;

-- Grupos focais (signal groups).
CREATE TABLE IF NOT EXISTS Grupos (
  CodGrupo INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  CodComponente INT NOT NULL,
  IDComponente VARCHAR(10) NOT NULL,
  TVS INT NOT NULL DEFAULT 0,
  AIFRA BOOLEAN NOT NULL DEFAULT FALSE,
  DomPiscante BOOLEAN NOT NULL DEFAULT FALSE,
  KEY (CodAnel)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS AtrasoGrupos (
  CodAtrasoGrupo INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  CodGrupo INT NOT NULL,
  CodEstagioO INT NOT NULL,
  CodEstagioD INT NOT NULL,
  NumTempo INT NOT NULL DEFAULT 0,
  DomAntecipar BOOLEAN NOT NULL DEFAULT FALSE,
  KEY (CodAnel)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS EstagioGrupos (
  CodEstagioGrupo INT AUTO_INCREMENT PRIMARY KEY,
  CodEstagio INT NOT NULL,
  CodGrupo INT NOT NULL,
  UNIQUE KEY (CodEstagio, CodGrupo)
) ENGINE=InnoDB;

-- NumTempoFalhaSim / NumTempoFalhaNao: minutes (permanence / no detection); CodEstagio 0 = none.
CREATE TABLE IF NOT EXISTS Detetores (
  CodDetetor INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  IDDetetor VARCHAR(10) NOT NULL,
  CodComponente INT NOT NULL,
  DPrioritaria BOOLEAN NOT NULL DEFAULT FALSE,
  DomFalha BOOLEAN NOT NULL DEFAULT FALSE,
  NumTempoFalhaSim INT NOT NULL DEFAULT 0,
  NumTempoFalhaNao INT NOT NULL DEFAULT 0,
  CodEstagio INT NOT NULL DEFAULT 0,
  KEY (CodAnel)
) ENGINE=InnoDB;

-- Detector groups ("Det ATMC"), their detectors and their timetable.
CREATE TABLE IF NOT EXISTS GrupoDet (
  CodGrupoDet INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  IDGrupoDet VARCHAR(10) NOT NULL,
  CodEstagio INT NOT NULL DEFAULT 0,
  NumPesoG INT NOT NULL DEFAULT 0,
  DatAtualizacao DATETIME NULL,
  KEY (CodAnel)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS DetetoresGrupo (
  CodDetetoresGrupo INT AUTO_INCREMENT PRIMARY KEY,
  CodGrupoDet INT NOT NULL,
  CodDetetor INT NOT NULL,
  NumHW DECIMAL(10,2) NOT NULL DEFAULT 0,
  NumPeso INT NOT NULL DEFAULT 0,
  KEY (CodGrupoDet)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS HorariaGrupoDet (
  CodHorariaGrupoDet INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  CodGrupoDet INT NOT NULL,
  HorInicio VARCHAR(8) NOT NULL,
  DiaSemana CHAR(7) NOT NULL,
  KEY (CodGrupoDet)
) ENGINE=InnoDB;

-- DomModo: TFCO, TFIS, ATUA, ATCO, ATMC, PISC...; TbEntreVerdes: intergreen table 1 or 2.
CREATE TABLE IF NOT EXISTS Planos (
  CodPlano INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  IDPlano VARCHAR(10) NOT NULL,
  DomModo VARCHAR(10) NOT NULL DEFAULT '',
  NumCiclo INT NOT NULL DEFAULT 0,
  NumDefasagem INT NOT NULL DEFAULT 0,
  TbEntreVerdes INT NOT NULL DEFAULT 1,
  KEY (CodAnel)
) ENGINE=InnoDB;

-- DomEstagioAlter: 'A' back to the origin, 'V' ATMC variable stage, other: next stage.
CREATE TABLE IF NOT EXISTS PlanoEstagio (
  CodPlanoEstagio INT AUTO_INCREMENT PRIMARY KEY,
  CodPlano INT NOT NULL,
  CodEstagio INT NOT NULL,
  TempoVD INT NOT NULL DEFAULT 0,
  NumSeq INT NOT NULL DEFAULT 0,
  DomDispensavel BOOLEAN NOT NULL DEFAULT FALSE,
  DomEstagioAlter VARCHAR(2) NOT NULL DEFAULT '',
  TempoETV INT NOT NULL DEFAULT 0,
  TempoMaxVd INT NOT NULL DEFAULT 0,
  TempoMinVd INT NOT NULL DEFAULT 0,
  TempoIncVd INT NOT NULL DEFAULT 0,
  KEY (CodPlano)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS PlanoGrupos (
  CodPlanoGrupo INT AUTO_INCREMENT PRIMARY KEY,
  CodPlano INT NOT NULL,
  CodGrupo INT NOT NULL,
  DomAtivo BOOLEAN NOT NULL DEFAULT TRUE,
  UNIQUE KEY (CodPlano, CodGrupo)
) ENGINE=InnoDB;

-- Tabela horária. DomEvento 'N' normal; DatEvento set only for an event of one date.
CREATE TABLE IF NOT EXISTS Eventos (
  CodEvento INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  DomEvento VARCHAR(2) NOT NULL DEFAULT 'N',
  HorInicio VARCHAR(8) NOT NULL,
  DiaSemana CHAR(7) NOT NULL DEFAULT '_______',
  CodPlano INT NOT NULL,
  DatEvento DATETIME NULL,
  CodUsuario INT NOT NULL DEFAULT 0,
  KEY (CodAnel)
) ENGINE=InnoDB;

-- Forbidden transitions of a ring as a matrix: row ESXX = origin stage, column ESnn = destination.
CREATE TABLE IF NOT EXISTS TransicaoProibida (
  CodAnel INT NOT NULL,
  ESXX VARCHAR(10) NOT NULL,
  ES01 BOOLEAN NOT NULL DEFAULT FALSE, ES02 BOOLEAN NOT NULL DEFAULT FALSE,
  ES03 BOOLEAN NOT NULL DEFAULT FALSE, ES04 BOOLEAN NOT NULL DEFAULT FALSE,
  ES05 BOOLEAN NOT NULL DEFAULT FALSE, ES06 BOOLEAN NOT NULL DEFAULT FALSE,
  ES07 BOOLEAN NOT NULL DEFAULT FALSE, ES08 BOOLEAN NOT NULL DEFAULT FALSE,
  ES09 BOOLEAN NOT NULL DEFAULT FALSE, ES10 BOOLEAN NOT NULL DEFAULT FALSE,
  ES11 BOOLEAN NOT NULL DEFAULT FALSE, ES12 BOOLEAN NOT NULL DEFAULT FALSE,
  ES13 BOOLEAN NOT NULL DEFAULT FALSE, ES14 BOOLEAN NOT NULL DEFAULT FALSE,
  ES15 BOOLEAN NOT NULL DEFAULT FALSE, ES16 BOOLEAN NOT NULL DEFAULT FALSE,
  PRIMARY KEY (CodAnel, ESXX)
) ENGINE=InnoDB;

-- Stage run instead of a forbidden transition origin -> destination.
CREATE TABLE IF NOT EXISTS EstagioAlternativo (
  CodEstagioAlternativo INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  CodEstagioO INT NOT NULL,
  CodEstagioD INT NOT NULL,
  CodEstagioA INT NOT NULL,
  UNIQUE KEY (CodAnel, CodEstagioO, CodEstagioD)
) ENGINE=InnoDB;

-- Intergreens of a group between two stages, in table 1 or 2 (NumTabela).
CREATE TABLE IF NOT EXISTS EntreVerdes (
  CodEntreVerde INT AUTO_INCREMENT PRIMARY KEY,
  CodAnel INT NOT NULL,
  CodGrupo INT NOT NULL,
  CodEstagioO INT NOT NULL,
  CodEstagioD INT NOT NULL,
  TAmarelo INT NOT NULL DEFAULT 0,
  TVermelhoL INT NOT NULL DEFAULT 0,
  NumTabela INT NOT NULL DEFAULT 1,
  UNIQUE KEY (CodGrupo, CodEstagioO, CodEstagioD, NumTabela)
) ENGINE=InnoDB;

-- Green conflicts of a controller as a matrix: row GFXX = group, column GFnn = conflicting group.
CREATE TABLE IF NOT EXISTS ConflitoVerde (
  CodControlador INT NOT NULL,
  GFXX VARCHAR(10) NOT NULL,
  GF01 BOOLEAN NOT NULL DEFAULT FALSE, GF02 BOOLEAN NOT NULL DEFAULT FALSE,
  GF03 BOOLEAN NOT NULL DEFAULT FALSE, GF04 BOOLEAN NOT NULL DEFAULT FALSE,
  GF05 BOOLEAN NOT NULL DEFAULT FALSE, GF06 BOOLEAN NOT NULL DEFAULT FALSE,
  GF07 BOOLEAN NOT NULL DEFAULT FALSE, GF08 BOOLEAN NOT NULL DEFAULT FALSE,
  GF09 BOOLEAN NOT NULL DEFAULT FALSE, GF10 BOOLEAN NOT NULL DEFAULT FALSE,
  GF11 BOOLEAN NOT NULL DEFAULT FALSE, GF12 BOOLEAN NOT NULL DEFAULT FALSE,
  GF13 BOOLEAN NOT NULL DEFAULT FALSE, GF14 BOOLEAN NOT NULL DEFAULT FALSE,
  GF15 BOOLEAN NOT NULL DEFAULT FALSE, GF16 BOOLEAN NOT NULL DEFAULT FALSE,
  GF17 BOOLEAN NOT NULL DEFAULT FALSE, GF18 BOOLEAN NOT NULL DEFAULT FALSE,
  GF19 BOOLEAN NOT NULL DEFAULT FALSE, GF20 BOOLEAN NOT NULL DEFAULT FALSE,
  GF21 BOOLEAN NOT NULL DEFAULT FALSE, GF22 BOOLEAN NOT NULL DEFAULT FALSE,
  GF23 BOOLEAN NOT NULL DEFAULT FALSE, GF24 BOOLEAN NOT NULL DEFAULT FALSE,
  PRIMARY KEY (CodControlador, GFXX)
) ENGINE=InnoDB;

-- Areas: DomTipo 'SA' sub-area / 'AG' grouping; TxtCor = ARGB colour as integer text.
CREATE TABLE IF NOT EXISTS Areas (
  CodArea INT AUTO_INCREMENT PRIMARY KEY,
  NomArea VARCHAR(150) NOT NULL,
  TxtCor VARCHAR(20) NOT NULL DEFAULT '',
  DomTipo CHAR(2) NOT NULL DEFAULT 'SA'
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS AreaControlador (
  CodArea INT NOT NULL,
  CodControlador INT NOT NULL,
  DomTipo CHAR(2) NOT NULL,
  PRIMARY KEY (CodArea, CodControlador, DomTipo)
) ENGINE=InnoDB;

-- Map polygon of an area (points in order).
CREATE TABLE IF NOT EXISTS Poligono (
  CodPoligono INT AUTO_INCREMENT PRIMARY KEY,
  CodArea INT NOT NULL,
  NumSeq INT NOT NULL DEFAULT 0,
  NumLatitude VARCHAR(30) NOT NULL DEFAULT '',
  NumLongitude VARCHAR(30) NOT NULL DEFAULT '',
  KEY (CodArea)
) ENGINE=InnoDB;

-- DomOrigem: 'AS' programmer, 'CM' commands, 'MN' plan update...
CREATE TABLE IF NOT EXISTS Auditoria (
  CodAuditoria INT AUTO_INCREMENT PRIMARY KEY,
  CodControlador INT NOT NULL DEFAULT 0,
  CodUsuario INT NOT NULL DEFAULT 0,
  TxtMensagem VARCHAR(1000) NOT NULL DEFAULT '',
  DomOrigem VARCHAR(2) NOT NULL DEFAULT '',
  DatAuditoria DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (CodControlador)
) ENGINE=InnoDB;

-- GrupoUsr: bits of permission (1 admin, 2, 4, 8 registration/import...); 15 = all.
CREATE TABLE IF NOT EXISTS Usuarios (
  CodUsuario INT AUTO_INCREMENT PRIMARY KEY,
  NomUsuario VARCHAR(100) NOT NULL,
  TxtLogin VARCHAR(50) NOT NULL UNIQUE,
  TxtSenha VARCHAR(100) NOT NULL,
  GrupoUsr INT NOT NULL DEFAULT 0,
  DomAtivo CHAR(1) NOT NULL DEFAULT 'S'
) ENGINE=InnoDB;

INSERT IGNORE INTO Usuarios (CodUsuario, NomUsuario, TxtLogin, TxtSenha, GrupoUsr) VALUES
  (1, 'Administrador', 'admin', 'admin', 15);

-- Procedures whose results make up a controller's export (XML files named after them).
CREATE TABLE IF NOT EXISTS ProcExportacao (
  NomProcedure VARCHAR(64) NOT NULL PRIMARY KEY,
  NumOrdem INT NOT NULL DEFAULT 0
) ENGINE=InnoDB;

INSERT IGNORE INTO ProcExportacao (NomProcedure, NumOrdem) VALUES
  ('PPSelControladoresPG', 1), ('PPSelAneisPG', 2), ('PPSelEstagiosPG', 3), ('PPSelGruposPG', 4),
  ('PPSelAtrasoGruposPG', 5), ('PPSelEstagioGruposPG', 6), ('PPSelDetetoresPG', 7),
  ('PPSelDetetoresGrupoPG', 8), ('PPSelPlanosPG', 9), ('PPSelPlanoEstagioPG', 10),
  ('PPSelPlanoGruposPG', 11), ('PPSelEventosPG', 12), ('PPSelTransicaoProibidaPG', 13),
  ('PPSelEstaAlternativoPG', 14), ('PPSelEntreVerdesVT1PG', 15), ('PPSelEntreVerdesPT1PG', 16),
  ('PPSelEntreVerdesVT2PG', 17), ('PPSelEntreVerdesPT2PG', 18), ('PPSelConflitoVerdePG', 19),
  ('PPSelParametrosPG', 20);

-- Numbered settings (e.g. 11 reverse reference, 12 reverse server address).
CREATE TABLE IF NOT EXISTS Parametros (
  CodParam INT NOT NULL PRIMARY KEY,
  Valor VARCHAR(200) NOT NULL DEFAULT '',
  Descricao VARCHAR(200) NOT NULL DEFAULT ''
) ENGINE=InnoDB;
