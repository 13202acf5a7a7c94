-- Tables of the SAT-side database, for MariaDB, a database of its own: the validation of received
-- CFD/CFDI reads them with raw SQL through its own connection string.

-- Folio ranges approved to an issuer of CFD 2.2 (DAL/DE/Recepcion.cs, ValidaFolioComprobante).
CREATE TABLE `FedMc_Folios` (
  `RFC` VARCHAR(13) NOT NULL,
  `Serie` VARCHAR(25) NOT NULL DEFAULT '',
  `NoAprobacion` INT NOT NULL,
  `AnoAprobacion` INT NOT NULL,
  `FolioInicial` BIGINT NOT NULL,
  `FolioFinal` BIGINT NOT NULL,
  PRIMARY KEY (`RFC`, `Serie`, `NoAprobacion`, `AnoAprobacion`, `FolioInicial`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Certificates of the list of taxpayers (DAL/DE/Certificado.cs, ValidaCertificadoComprobante).
-- The code reads the columns by position: the 4th is the end and the 5th the start of validity.
CREATE TABLE `lco` (
  `RFC` VARCHAR(13) NOT NULL,
  `Numero_Certificado` VARCHAR(20) NOT NULL,
  `Estatus_Certificado` CHAR(1) NOT NULL,
  `Fecha_Final` DATETIME(3) NOT NULL,
  `Fecha_Inicial` DATETIME(3) NOT NULL,
  KEY (`Numero_Certificado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
