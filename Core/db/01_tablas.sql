-- Tables of the main database, for MariaDB (10.2 or later) behind the SQL Server stand-in.
-- One table per LINQ to SQL entity that the code queries or writes, of Core.DAL.FenixDataClassesDataContext and
-- Core.DAL33.Fenix33DataClassesDataContext (Core/src/DAL/Entities, Core/src/DAL33/Entities),
-- named as the [Table] mapping names it without "dbo.", with the union of the columns the two
-- mappings give it. A column that only one of two mappings writes is nullable or has a default,
-- so the other mapping's inserts still work. A class that maps no column gets only a surrogate
-- key (Id), so that reads of its table run.
-- Types: NVarChar -> VARCHAR (utf8mb4), Xml -> LONGTEXT, VarBinary(MAX) -> LONGBLOB,
-- Bit -> TINYINT(1), TinyInt -> TINYINT UNSIGNED, DateTime -> DATETIME(3), IDENTITY -> AUTO_INCREMENT.

-- Core.DAL33.c_Exportacion
CREATE TABLE `c_Exportacion` (
  `CLAVE` VARCHAR(2) NOT NULL,
  `VALOR` VARCHAR(250) NULL,
  `INICIO_VIGENCIA` DATETIME(3) NULL,
  `FIN_VIGENCIA` DATETIME(3) NULL,
  `ACTIVO` TINYINT(1) NOT NULL,
  PRIMARY KEY (`CLAVE`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.c_Meses
CREATE TABLE `c_Meses` (
  `CLAVE` VARCHAR(2) NOT NULL,
  `VALOR` VARCHAR(250) NULL,
  `INICIO_VIGENCIA` DATETIME(3) NULL,
  `FIN_VIGENCIA` DATETIME(3) NULL,
  `ACTIVO` TINYINT(1) NOT NULL,
  PRIMARY KEY (`CLAVE`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.c_ObjetoImp
CREATE TABLE `c_ObjetoImp` (
  `CLAVE` VARCHAR(2) NOT NULL,
  `VALOR` VARCHAR(250) NULL,
  `INICIO_VIGENCIA` DATETIME(3) NULL,
  `FIN_VIGENCIA` DATETIME(3) NULL,
  `ACTIVO` TINYINT(1) NOT NULL,
  PRIMARY KEY (`CLAVE`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.c_Periodicidad
CREATE TABLE `c_Periodicidad` (
  `CLAVE` VARCHAR(2) NOT NULL,
  `VALOR` VARCHAR(250) NULL,
  `INICIO_VIGENCIA` DATETIME(3) NULL,
  `FIN_VIGENCIA` DATETIME(3) NULL,
  `ACTIVO` TINYINT(1) NOT NULL,
  PRIMARY KEY (`CLAVE`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ClaveProdServCP
CREATE TABLE `CartaPorte_ClaveProdServCP` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ClaveProdSTCC
CREATE TABLE `CartaPorte_ClaveProdSTCC` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ClaveTipoCarga
CREATE TABLE `CartaPorte_ClaveTipoCarga` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ClaveUnidadPeso
CREATE TABLE `CartaPorte_ClaveUnidadPeso` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_CodigoTransporteAereo
CREATE TABLE `CartaPorte_CodigoTransporteAereo` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ConfigAutotransporte
CREATE TABLE `CartaPorte_ConfigAutotransporte` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ConfigMaritima
CREATE TABLE `CartaPorte_ConfigMaritima` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_Contenedor
CREATE TABLE `CartaPorte_Contenedor` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ContenedorMaritimo
CREATE TABLE `CartaPorte_ContenedorMaritimo` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_CveTransporte
CREATE TABLE `CartaPorte_CveTransporte` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_DerechosDePaso
CREATE TABLE `CartaPorte_DerechosDePaso` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_Estaciones
CREATE TABLE `CartaPorte_Estaciones` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_FiguraTransporte
CREATE TABLE `CartaPorte_FiguraTransporte` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_MaterialPeligroso
CREATE TABLE `CartaPorte_MaterialPeligroso` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_NumAutorizacionNaviero
CREATE TABLE `CartaPorte_NumAutorizacionNaviero` (
  `VALOR` VARCHAR(20) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_ParteTransporte
CREATE TABLE `CartaPorte_ParteTransporte` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_SubTipoRem
CREATE TABLE `CartaPorte_SubTipoRem` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_TipoCarro
CREATE TABLE `CartaPorte_TipoCarro` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_TipoDeServicio
CREATE TABLE `CartaPorte_TipoDeServicio` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_TipoDeTrafico
CREATE TABLE `CartaPorte_TipoDeTrafico` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_TipoEmbalaje
CREATE TABLE `CartaPorte_TipoEmbalaje` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_TipoEstacion
CREATE TABLE `CartaPorte_TipoEstacion` (
  `VALOR` VARCHAR(10) NOT NULL,
  `DESCRIPCION` VARCHAR(500) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CartaPorte_TipoPermiso
CREATE TABLE `CartaPorte_TipoPermiso` (
  `VALOR` VARCHAR(10) NOT NULL,
  `CLAVE_TRANSPORTE` VARCHAR(10) NULL,
  PRIMARY KEY (`VALOR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatClaveUnidad
CREATE TABLE `CatClaveUnidads` (
  `IdClaveUnidad` VARCHAR(3) NOT NULL,
  `Clave` VARCHAR(250) NULL,
  PRIMARY KEY (`IdClaveUnidad`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatCodigosPostalesSAT
CREATE TABLE `CatCodigosPostalesSATs` (
  `IdCodigoPostal` VARCHAR(5) NOT NULL,
  `MesInicioHorarioVerano` VARCHAR(20) NULL,
  `DiaInicioHorarioVerano` VARCHAR(20) NULL,
  `DiferenciaHorarioVerano` DECIMAL(18,6) NOT NULL,
  `DiaInicioHorarioInvierno` VARCHAR(20) NULL,
  `DiferenciaHorarioInvierno` DECIMAL(18,6) NOT NULL,
  PRIMARY KEY (`IdCodigoPostal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatColonia
CREATE TABLE `CatColonias` (
  `IDColonia` INT NOT NULL,
  `IDMunicipio` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `CodigoPostal` VARCHAR(5) NULL,
  PRIMARY KEY (`IDColonia`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatEstado
CREATE TABLE `CatEstados` (
  `IDEstado` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  PRIMARY KEY (`IDEstado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatEstatusVerificacion
CREATE TABLE `CatEstatusVerificacions` (
  `IdEstatusVerificacion` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(50) NOT NULL,
  PRIMARY KEY (`IdEstatusVerificacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatFormaPago
CREATE TABLE `CatFormaPagos` (
  `IdFormaPago` VARCHAR(2) NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IdFormaPago`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatGiro
CREATE TABLE `CatGiros` (
  `IDGiro` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  PRIMARY KEY (`IDGiro`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatImpuesto
CREATE TABLE `CatImpuestos` (
  `IdImpuesto` VARCHAR(3) NOT NULL,
  `Descripcion` VARCHAR(10) NOT NULL,
  PRIMARY KEY (`IdImpuesto`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatMetodoPago
CREATE TABLE `CatMetodoPagos` (
  `IdMetodoPago` VARCHAR(3) NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IdMetodoPago`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatMoneda
CREATE TABLE `CatMonedas` (
  `IDMoneda` VARCHAR(3) NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `MostrarEnPantalla` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IDMoneda`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatMonedasSAT
CREATE TABLE `CatMonedasSATs` (
  `IdMoneda` VARCHAR(3) NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IdMoneda`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatMunicipio
CREATE TABLE `CatMunicipios` (
  `IDMunicipio` SMALLINT NOT NULL,
  `IDEstado` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  PRIMARY KEY (`IDMunicipio`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatPaise
CREATE TABLE `CatPaises` (
  `IDPais` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  PRIMARY KEY (`IDPais`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatPaisesSAT
CREATE TABLE `CatPaisesSATs` (
  `IdPais` VARCHAR(3) NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IdPais`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatPaquete
CREATE TABLE `CatPaquetes` (
  `IDPaquete` VARCHAR(20) NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `Distribuidor` VARCHAR(13) NULL,
  `EsPremium` TINYINT(1) NOT NULL,
  `NumTimbres` INT NOT NULL,
  `PrecioPaquete` DECIMAL(18,6) NOT NULL,
  `PrecioTimbre` DECIMAL(18,6) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`IDPaquete`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatRegimene, Core.DAL33.CatRegimene
CREATE TABLE `CatRegimenes` (
  `IDRegimen` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (`IDRegimen`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatTasaCuota
CREATE TABLE `CatTasaCuotas` (
  `IdTasaCuota` INT NOT NULL AUTO_INCREMENT,
  `IdImpuesto` VARCHAR(3) NOT NULL,
  `TipoRango` VARCHAR(10) NOT NULL,
  `ValorMinimo` DECIMAL(18,6) NULL,
  `ValorMaximo` DECIMAL(18,6) NOT NULL,
  `TipoFactor` VARCHAR(10) NOT NULL,
  `Traslado` TINYINT(1) NOT NULL,
  `Retencion` TINYINT(1) NOT NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IdTasaCuota`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.CatTipoDocumento
CREATE TABLE `CatTipoDocumentos` (
  `IDTipoDoc` TINYINT UNSIGNED NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  PRIMARY KEY (`IDTipoDoc`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatTipoRelacion
CREATE TABLE `CatTipoRelacions` (
  `IdTipoRelacion` INT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IdTipoRelacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.CatUsoCFDI
CREATE TABLE `CatUsoCFDIs` (
  `IdUsoCFDI` VARCHAR(4) NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `IdPersona` TINYINT UNSIGNED NOT NULL,
  `InicioVigencia` DATETIME(3) NULL,
  `FinVigencia` DATETIME(3) NULL,
  `Activo` TINYINT(1) NOT NULL,
  PRIMARY KEY (`IdUsoCFDI`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.ComprobanteCancelacion
CREATE TABLE `ComprobanteCancelacions` (
  `FolioGUID` VARCHAR(50) NOT NULL,
  `IdStatusCancelacion` TINYINT UNSIGNED NOT NULL,
  `Pendiente` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`FolioGUID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.ComprobanteEmision, Core.DAL33.ComprobanteEmision
CREATE TABLE `ComprobanteEmisions` (
  `RFC` VARCHAR(13) NOT NULL,
  `Serie` VARCHAR(25) NOT NULL,
  `Folio` BIGINT NOT NULL,
  `FolioGUID` VARCHAR(50) NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `Username` VARCHAR(50) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `Serie`, `Folio`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.ComprobanteNombre
CREATE TABLE `ComprobanteNombres` (
  `FolioGUID` VARCHAR(50) NOT NULL,
  `NombreComprobante` VARCHAR(250) NOT NULL,
  `RFC` VARCHAR(13) NULL,
  PRIMARY KEY (`FolioGUID`, `NombreComprobante`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.ComprobanteOpcionale
CREATE TABLE `ComprobanteOpcionales` (
  `FolioGUID` VARCHAR(50) NOT NULL,
  `Nombre` VARCHAR(100) NOT NULL,
  `Valor` VARCHAR(250) NULL,
  PRIMARY KEY (`FolioGUID`, `Nombre`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.ComprobanteRelacion
CREATE TABLE `ComprobanteRelacions` (
  `FolioGUID` VARCHAR(50) NOT NULL,
  `FolioGUIDRelacionado` VARCHAR(50) NOT NULL,
  `IdTipoRelacion` INT NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`FolioGUID`, `FolioGUIDRelacionado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Comprobante, Core.DAL33.Comprobante
CREATE TABLE `Comprobantes` (
  `RFC` VARCHAR(13) NOT NULL,
  `Serie` VARCHAR(25) NOT NULL,
  `Folio` BIGINT NOT NULL,
  `FolioGUID` VARCHAR(50) NULL,
  `RFCCP` VARCHAR(13) NULL,
  `RazonSocial` VARCHAR(250) NULL,
  `TipoDoc` TINYINT UNSIGNED NOT NULL,
  `XMLV3` LONGTEXT NULL,
  `XMLDGMC` LONGTEXT NULL,
  `Addenda` LONGTEXT NULL,
  `Total` DECIMAL(18,6) NOT NULL,
  `Subtotal` DECIMAL(18,6) NOT NULL,
  `FechaEmision` DATETIME(3) NOT NULL,
  `Status` TINYINT UNSIGNED NOT NULL,
  `PAC` VARCHAR(50) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  `Descuento` DECIMAL(18,6) NULL,
  `TipoCambio` DECIMAL(18,6) NULL,
  `Moneda` VARCHAR(3) NULL,
  `Version` VARCHAR(5) NULL,
  `ClaveConfirmacion` VARCHAR(5) NULL,
  PRIMARY KEY (`RFC`, `Serie`, `Folio`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.ConfigurationSite, Core.DAL33.ConfigurationSite
CREATE TABLE `ConfigurationSites` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IDTema` TINYINT UNSIGNED NOT NULL,
  `Logotipo` VARCHAR(250) NULL,
  `BGImage` VARCHAR(250) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Direccione, Core.DAL33.Direccione
CREATE TABLE `Direcciones` (
  `IDDireccion` INT NOT NULL AUTO_INCREMENT,
  `Calle` VARCHAR(100) NULL,
  `NoExterior` VARCHAR(55) NULL,
  `NoInterior` VARCHAR(55) NULL,
  `Colonia` VARCHAR(100) NULL,
  `Localidad` VARCHAR(100) NULL,
  `Referencia` VARCHAR(250) NULL,
  `Municipio` VARCHAR(100) NULL,
  `Estado` VARCHAR(100) NULL,
  `Pais` VARCHAR(100) NULL,
  `CP` VARCHAR(10) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`IDDireccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.DistribuidorEmpresa
CREATE TABLE `DistribuidorEmpresas` (
  `RFCD` VARCHAR(13) NOT NULL,
  `RFCE` VARCHAR(13) NOT NULL,
  `Estatus` TINYINT(1) NULL,
  PRIMARY KEY (`RFCD`, `RFCE`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Distribuidores
CREATE TABLE `Distribuidores` (
  `RFC` VARCHAR(13) NOT NULL,
  `Usuario` VARCHAR(50) NULL,
  `Password` VARCHAR(250) NULL,
  `Comision` INT NOT NULL,
  `FechaCorte` DATETIME(3) NOT NULL,
  `Vigencia` DATETIME(3) NULL,
  `IdMembresia` INT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.DistribuidorPago
CREATE TABLE `DistribuidorPagos` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `RFC` VARCHAR(13) NULL,
  `Abono` TINYINT(1) NOT NULL,
  `Monto` DECIMAL(18,6) NOT NULL,
  `Concepto` VARCHAR(250) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.DistribuidorRenovacione
CREATE TABLE `DistribuidorRenovaciones` (
  `IdRenovacion` INT NOT NULL AUTO_INCREMENT,
  `RFCD` VARCHAR(13) NULL,
  `RFCE` VARCHAR(13) NULL,
  `NoTimbres` INT NOT NULL,
  `Estatus` TINYINT(1) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`IdRenovacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.EmpresaAddenda
CREATE TABLE `EmpresaAddendas` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDAddenda` SMALLINT NOT NULL,
  PRIMARY KEY (`RFC`, `IDAddenda`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.EmpresaPaquete
CREATE TABLE `EmpresaPaquetes` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDPaquete` VARCHAR(20) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDPaquete`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.EmpresaRegimen
CREATE TABLE `EmpresaRegimens` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDRegimen` SMALLINT NOT NULL,
  PRIMARY KEY (`RFC`, `IDRegimen`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Empresa, Core.DAL33.Empresa
CREATE TABLE `Empresas` (
  `RFC` VARCHAR(13) NOT NULL,
  `RazonSocial` VARCHAR(250) NULL,
  `EsUsuario` TINYINT(1) NOT NULL,
  `PAC` VARCHAR(50) NULL,
  `Contacto` LONGTEXT NULL,
  `IDDireccion` INT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),
  PRIMARY KEY (`RFC`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.EmpresaSery
CREATE TABLE `EmpresaSeries` (
  `RFC` VARCHAR(13) NOT NULL,
  `Serie` VARCHAR(25) NOT NULL,
  `Folio` BIGINT NOT NULL,
  `Activo` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `Serie`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.EmpresaSolicitudesCancelacion
CREATE TABLE `EmpresaSolicitudesCancelacions` (
  `RFC` VARCHAR(13) NOT NULL,
  `UUIDCancelacion` VARCHAR(50) NOT NULL,
  `Notificada` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `UUIDCancelacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.EmpresaTimbre
CREATE TABLE `EmpresaTimbres` (
  `RFC` VARCHAR(13) NOT NULL,
  `TimbresDisponibles` INT NOT NULL,
  `FechaExpiracion` DATETIME(3) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.HistoricoCompraTimbre
CREATE TABLE `HistoricoCompraTimbres` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `RFC` VARCHAR(13) NULL,
  `Timbre` INT NOT NULL,
  `FechaExpiracion` DATETIME(3) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.HistoricoEcodex
CREATE TABLE `HistoricoEcodexes` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `RFC` VARCHAR(13) NULL,
  `RazonSocial` VARCHAR(250) NULL,
  `Correo` VARCHAR(250) NULL,
  `NumTimbres` INT NOT NULL,
  `Movimiento` TINYINT(1) NOT NULL,
  `Estatus` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.HistoricoPago
CREATE TABLE `HistoricoPagos` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `RFC` VARCHAR(13) NULL,
  `Concepto` VARCHAR(250) NULL,
  `Monto` DECIMAL(18,6) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Impresora
CREATE TABLE `Impresoras` (
  `IDImpresora` VARCHAR(20) NOT NULL,
  `Impresora` VARCHAR(250) NULL,
  PRIMARY KEY (`IDImpresora`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.InfoCancelacion
CREATE TABLE `InfoCancelacion` (
  `FolioGuid` VARCHAR(50) NOT NULL,
  `MotivoCancelacion` VARCHAR(2) NULL,
  `FolioSustitucion` VARCHAR(50) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`FolioGuid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.LogConsola
CREATE TABLE `LogConsolas` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `Fecha` DATETIME(3) NOT NULL,
  `Descripcion` VARCHAR(2000) NULL,
  `Severidad` TINYINT UNSIGNED NOT NULL,
  `Folio` BIGINT NULL,
  `Serie` VARCHAR(25) NULL,
  `RFCCP` VARCHAR(13) NULL,
  `Trace` VARCHAR(2000) NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.MovimientosUsuario
CREATE TABLE `MovimientosUsuarios` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `Username` VARCHAR(50) NULL,
  `Descripcion` VARCHAR(250) NULL,
  `Fecha` DATETIME(3) NOT NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Recepcion
CREATE TABLE `Recepcions` (
  `IdRecepcion` BIGINT NOT NULL AUTO_INCREMENT,
  `RFC` VARCHAR(13) NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IdMensaje` VARCHAR(250) NULL,
  `Asunto` VARCHAR(500) NULL,
  `Mensaje` LONGTEXT NULL,
  `Version` VARCHAR(10) NULL,
  `Fecha` DATETIME(3) NOT NULL,
  `Emisor` VARCHAR(250) NULL,
  `Receptor` VARCHAR(250) NULL,
  `Total` DECIMAL(18,6) NOT NULL,
  `Xml` LONGTEXT NULL,
  `Archivo` LONGBLOB NULL,
  `Pdf` LONGBLOB NULL,
  `Pagado` TINYINT(1) NOT NULL,
  `Status` TINYINT(1) NOT NULL,
  `Validacion` LONGTEXT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`IdRecepcion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Registro
CREATE TABLE `Registros` (
  `RFC` VARCHAR(13) NOT NULL,
  `RazonSocial` VARCHAR(250) NULL,
  `Usuario` VARCHAR(50) NULL,
  `IdPaquete` VARCHAR(20) NULL,
  `Email` VARCHAR(250) NULL,
  `Password` VARCHAR(250) NULL,
  `PAC` VARCHAR(50) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.RetencionEmision
CREATE TABLE `RetencionEmisions` (
  `FolioGUID` VARCHAR(50) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  PRIMARY KEY (`FolioGUID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Retencione
CREATE TABLE `Retenciones` (
  `FolioGUID` VARCHAR(50) NOT NULL,
  `RFC` VARCHAR(13) NULL,
  `Status` TINYINT UNSIGNED NOT NULL,
  `XML` LONGTEXT NULL,
  `XMLDGMC` LONGTEXT NULL,
  PRIMARY KEY (`FolioGUID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Role
CREATE TABLE `Roles` (
  `IDRol` VARCHAR(20) NOT NULL,
  `RFC` VARCHAR(13) NULL,
  `Permisos` LONGTEXT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalAdicionale
CREATE TABLE `SucursalAdicionales` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `NoAutorizacion` VARCHAR(50) NULL,
  `FechaAutorizacion` DATETIME(3) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalBorradore
CREATE TABLE `SucursalBorradores` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IDBorrador` VARCHAR(50) NOT NULL,
  `RFCCP` VARCHAR(13) NULL,
  `RazonSocial` VARCHAR(250) NULL,
  `Informacion` LONGTEXT NULL,
  `XMLDGMC` LONGTEXT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `IDBorrador`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalCertificado, Core.DAL33.SucursalCertificado
CREATE TABLE `SucursalCertificados` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `NoCertificado` VARCHAR(20) NULL,
  `Certificado` LONGBLOB NULL,
  `KeySAT` LONGTEXT NULL,
  `Vigencia` DATETIME(3) NOT NULL,
  `ArchivoCer` LONGBLOB NULL,
  `ArchivoKey` LONGBLOB NULL,
  `Contrasena` VARCHAR(250) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),
  PRIMARY KEY (`RFC`, `IDSucursal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalClienteProveedore, Core.DAL33.SucursalClienteProveedores
CREATE TABLE `SucursalClienteProveedores` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `RFCCP` VARCHAR(13) NOT NULL,
  `RazonSocial` VARCHAR(250) NULL,
  `NombreComercial` VARCHAR(250) NULL,
  `IDGiro` SMALLINT NOT NULL,
  `NumCtaPago` VARCHAR(50) NULL,
  `TipoEmpresa` TINYINT(1) NOT NULL,
  `Contacto` LONGTEXT NULL,
  `IDDireccion` INT NULL,
  `IdUsoCFDI` VARCHAR(4) NULL,
  `ResidenciaFiscal` VARCHAR(3) NULL,
  `NumRegIdTrib` VARCHAR(40) NULL,
  `IdRegimen` VARCHAR(3) NULL,
  `IdEstatusVerificacion` SMALLINT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `RFCCP`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalClienteProveedoresDir, Core.DAL33.SucursalClienteProveedoresDir
CREATE TABLE `SucursalClienteProveedoresDirs` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `RFCCP` VARCHAR(13) NOT NULL,
  `IDDireccion` INT NOT NULL,
  `RazonSocial` VARCHAR(250) NULL,
  `Correo` VARCHAR(250) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  `ResidenciaFiscal` VARCHAR(3) NULL,
  `NumRegIdTrib` VARCHAR(40) NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `RFCCP`, `IDDireccion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.SucursalClienteVerificaciones
CREATE TABLE `SucursalClienteVerificaciones` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `RFCCP` VARCHAR(13) NOT NULL,
  `Verificado` TINYINT(1) NOT NULL,
  `IdEstatusVerificacion` SMALLINT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `RFCCP`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.SucursalCuentasBancaria
CREATE TABLE `SucursalCuentasBancarias` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IDCuenta` VARCHAR(50) NOT NULL,
  `RFCBanco` VARCHAR(13) NULL,
  `NombreBanco` VARCHAR(250) NULL,
  `NoCuenta` VARCHAR(50) NULL,
  `EsCliente` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `IDCuenta`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalDiseno
CREATE TABLE `SucursalDisenos` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IDTipoDoc` TINYINT UNSIGNED NOT NULL,
  `Descripcion` VARCHAR(100) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `IDTipoDoc`, `Descripcion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalDomiciliosCartaPorte
CREATE TABLE `SucursalDomiciliosCartaPorte` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IdUbicacion` VARCHAR(20) NOT NULL,
  `IdPais` VARCHAR(5) NULL,
  `Pais` VARCHAR(100) NULL,
  `IdEstado` VARCHAR(5) NULL,
  `Estado` VARCHAR(100) NULL,
  `IdMunicipio` VARCHAR(5) NULL,
  `Municipio` VARCHAR(100) NULL,
  `IdLocalidad` VARCHAR(5) NULL,
  `Localidad` VARCHAR(100) NULL,
  `CodigoPostal` VARCHAR(5) NULL,
  `IdColonia` VARCHAR(5) NULL,
  `Colonia` VARCHAR(100) NULL,
  `Calle` VARCHAR(100) NULL,
  `NoExt` VARCHAR(55) NULL,
  `NoInt` VARCHAR(55) NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `IdUbicacion`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalEmpleados
CREATE TABLE `SucursalEmpleados` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `RFCE` VARCHAR(13) NOT NULL,
  `NombreEmpleado` VARCHAR(250) NULL,
  `NumEmpleado` VARCHAR(15) NULL,
  `RegistroPatronal` VARCHAR(20) NULL,
  `CURP` VARCHAR(18) NULL,
  `TipoRegimen` VARCHAR(2) NULL,
  `NumSeguridadSocial` VARCHAR(15) NULL,
  `Departamento` VARCHAR(100) NULL,
  `CLABE` VARCHAR(18) NULL,
  `Banco` VARCHAR(3) NULL,
  `FechaInicioRelLaboral` DATETIME(3) NOT NULL,
  `Puesto` VARCHAR(100) NULL,
  `TipoContrato` VARCHAR(2) NULL,
  `TipoJornada` VARCHAR(2) NULL,
  `PeriodicidadPago` VARCHAR(2) NULL,
  `SalarioBaseCotApor` DECIMAL(18,6) NOT NULL,
  `RiesgoPuesto` VARCHAR(1) NULL,
  `SalarioDiarioIntegrado` DECIMAL(18,6) NOT NULL,
  `CorreoElectronico` VARCHAR(250) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  `RFCPatronOrigen` VARCHAR(13) NULL,
  `ClaveEntFed` VARCHAR(3) NULL,
  `Sindicalizado` TINYINT(1) NOT NULL,
  `UltRecibo` VARCHAR(50) NULL,
  `DomicilioFiscal` VARCHAR(5) NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `RFCE`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Sucursale, Core.DAL33.Sucursale
CREATE TABLE `Sucursales` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `PrefijoSucursal` VARCHAR(50) NULL,
  `Nombre` VARCHAR(250) NULL,
  `Descripcion` VARCHAR(250) NULL,
  `NumDecimales` INT NOT NULL,
  `Contacto` LONGTEXT NULL,
  `CorreoRecepcion` VARCHAR(250) NULL,
  `Opcionales` LONGTEXT NULL,
  `IDDireccion` INT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  `VersionCFDI` VARCHAR(5) NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalImpuestosFederale, Core.DAL33.SucursalImpuestosFederale
CREATE TABLE `SucursalImpuestosFederales` (
  `IDImpuesto` INT NOT NULL AUTO_INCREMENT,
  `RFC` VARCHAR(13) NULL,
  `IDSucursal` SMALLINT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `IvaT` DECIMAL(18,6) NULL,
  `IEPS` DECIMAL(18,6) NULL,
  `IvaR` DECIMAL(18,6) NULL,
  `ISR` DECIMAL(18,6) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  `IvaTExento` TINYINT(1) NULL,
  `IEPSTCuota` DECIMAL(18,6) NULL,
  `IEPSTCuotaPorUnidad` TINYINT(1) NULL,
  `IEPSTCausaIVA` TINYINT(1) NULL,
  `IEPSR` DECIMAL(18,6) NULL,
  `IEPSRCuota` DECIMAL(18,6) NULL,
  `IEPSRCuotaPorUnidad` TINYINT(1) NULL,
  `IEPSRCausaIVA` TINYINT(1) NULL,
  PRIMARY KEY (`IDImpuesto`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalImpuestosLocale, Core.DAL33.SucursalImpuestosLocale
CREATE TABLE `SucursalImpuestosLocales` (
  `IDImpuestoLocal` INT NOT NULL AUTO_INCREMENT,
  `RFC` VARCHAR(13) NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `Descripcion` VARCHAR(250) NULL,
  `TasaTraslado` DECIMAL(18,6) NULL,
  `TasaRetencion` DECIMAL(18,6) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),
  PRIMARY KEY (`IDImpuestoLocal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalImpuestosLocalesProducto, Core.DAL33.SucursalImpuestosLocalesProducto
CREATE TABLE `SucursalImpuestosLocalesProductos` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IDProducto` VARCHAR(50) NOT NULL,
  `IDImpuestoLocal` INT NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `IDProducto`, `IDImpuestoLocal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.SucursalPago
CREATE TABLE `SucursalPagos` (
  `IdPago` INT NOT NULL AUTO_INCREMENT,
  `UUIDPago` VARCHAR(50) NOT NULL,
  `Estatus` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`IdPago`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.SucursalPagosDocumentosRel
CREATE TABLE `SucursalPagosDocumentosRels` (
  `IdPago` INT NOT NULL,
  `UUIDRelacionado` VARCHAR(50) NOT NULL,
  `SaldoPagado` DECIMAL(18,6) NULL,
  `Estatus` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`IdPago`, `UUIDRelacionado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL33.SucursalPagosPendiente
CREATE TABLE `SucursalPagosPendientes` (
  `UUIDRelacionado` VARCHAR(50) NOT NULL,
  `SaldoPagado` DECIMAL(18,6) NOT NULL,
  `SaldoPendiente` DECIMAL(18,6) NOT NULL,
  `Parcialidad` INT NOT NULL,
  `Liquidado` TINYINT(1) NOT NULL,
  `Estatus` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`UUIDRelacionado`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalProducto, Core.DAL33.SucursalProductos
CREATE TABLE `SucursalProductos` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `IDProducto` VARCHAR(50) NOT NULL,
  `Descripcion` VARCHAR(1000) NULL,
  `Unidad` VARCHAR(50) NULL,
  `ValorUnitario` DECIMAL(18,6) NOT NULL,
  `IDImpuesto` INT NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  `BaseGravable` DECIMAL(18,6) NOT NULL DEFAULT 0,
  `IdClaveProdServ` VARCHAR(8) NULL,
  `IdClaveUnidad` VARCHAR(3) NULL,
  `IdObjetoImp` VARCHAR(2) NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `IDProducto`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.SucursalUsuario, Core.DAL33.SucursalUsuario
CREATE TABLE `SucursalUsuarios` (
  `RFC` VARCHAR(13) NOT NULL,
  `IDSucursal` SMALLINT NOT NULL,
  `Username` VARCHAR(50) NOT NULL,
  `IDRol` VARCHAR(20) NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`RFC`, `IDSucursal`, `Username`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.UsuarioPassword, Core.DAL33.UsuarioPassword
CREATE TABLE `UsuarioPasswords` (
  `Username` VARCHAR(50) NOT NULL,
  `Password` VARCHAR(250) NULL,
  `Activo` TINYINT(1) NOT NULL,
  `FechaCreacion` DATETIME(3) NOT NULL,
  `FechaIngreso` DATETIME(3) NULL,
  PRIMARY KEY (`Username`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.Usuario, Core.DAL33.Usuario
CREATE TABLE `Usuarios` (
  `Username` VARCHAR(50) NOT NULL,
  `Nombre` VARCHAR(250) NULL,
  `Activo` TINYINT(1) NOT NULL DEFAULT 0,
  `Contacto` LONGTEXT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),
  PRIMARY KEY (`Username`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Core.DAL.UsuariosConsulta
CREATE TABLE `UsuariosConsultas` (
  `Username` VARCHAR(50) NOT NULL,
  `RFC` VARCHAR(13) NULL,
  `Nombre` VARCHAR(250) NULL,
  `Password` VARCHAR(250) NULL,
  `Activo` TINYINT(1) NOT NULL,
  `FechaModificacion` DATETIME(3) NOT NULL,
  PRIMARY KEY (`Username`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

