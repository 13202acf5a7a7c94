-- Stored procedures of the main database, for MariaDB, loaded with the mariadb client after
-- 01_tablas.sql. The context methods call them as dbo.<name> (Core.DAL.FenixDataClassesDataContext,
-- Core.DAL33.Fenix33DataClassesDataContext).
-- Parameters keep the T-SQL names without '@', in the order of the methods' [Parameter] lists;
-- the T-SQL OUTPUT parameters are INOUT. No procedure returns a code (the stand-in reports 0).
-- A parameter named like a column hides that column inside the body, so columns are always
-- written with their table alias.

DELIMITER //

-- The filters shared by the document search procedures: a NULL parameter leaves its filter off.
-- IDSucursal is the branch that issued the document (ComprobanteEmisions), Fecha matches the day
-- of FechaEmision, RazonSocial matches any part of the name, TipoComprobante the name of the
-- document type and Id a file name recorded for the document (ComprobanteNombres).
CREATE OR REPLACE FUNCTION CumpleBusquedaComprobantes(
    cRFC VARCHAR(13), cIDSucursal SMALLINT, cRFCCP VARCHAR(13), cRazonSocial VARCHAR(250),
    cSerie VARCHAR(25), cFolio BIGINT, cFechaEmision DATETIME(3), cTotal DECIMAL(18,6),
    cTipo VARCHAR(250), cStatus TINYINT UNSIGNED, cFolioGUID VARCHAR(50),
    RFC VARCHAR(13), IDSucursal INT, RFCCP VARCHAR(13), RazonSocial VARCHAR(200), Serie VARCHAR(25),
    Folio BIGINT, Fecha DATETIME(3), Importe DECIMAL(20,6), TipoComprobante VARCHAR(30),
    Estatus TINYINT UNSIGNED, Id VARCHAR(500), UUID VARCHAR(36))
RETURNS TINYINT(1) READS SQL DATA
BEGIN
    RETURN (RFC IS NULL OR cRFC = RFC)
        AND (IDSucursal IS NULL OR cIDSucursal = IDSucursal)
        AND (RFCCP IS NULL OR cRFCCP = RFCCP)
        AND (RazonSocial IS NULL OR cRazonSocial LIKE CONCAT('%', RazonSocial, '%'))
        AND (Serie IS NULL OR cSerie = Serie)
        AND (Folio IS NULL OR cFolio = Folio)
        AND (Fecha IS NULL OR DATE(cFechaEmision) = DATE(Fecha))
        AND (Importe IS NULL OR cTotal = Importe)
        AND (TipoComprobante IS NULL OR cTipo = TipoComprobante)
        AND (Estatus IS NULL OR cStatus = Estatus)
        AND (Id IS NULL OR EXISTS (SELECT 1 FROM ComprobanteNombres n
                                   WHERE n.FolioGUID = cFolioGUID AND n.NombreComprobante = Id))
        AND (UUID IS NULL OR cFolioGUID = UUID);
END //

-- One row with one unnamed column: the number of documents BusquedaComprobantes would list
-- without paging.
CREATE OR REPLACE PROCEDURE BusquedaComprobantesCount(
    RFC VARCHAR(13), IDSucursal INT, RFCCP VARCHAR(13), RazonSocial VARCHAR(200), Serie VARCHAR(25),
    Folio BIGINT, Fecha DATETIME(3), Importe DECIMAL(20,6), TipoComprobante VARCHAR(30),
    Estatus TINYINT UNSIGNED, Id VARCHAR(50), UUID VARCHAR(36), RegInicial INT, RegTomar INT)
BEGIN
    SELECT COUNT(*) AS ``
    FROM Comprobantes c
    JOIN ComprobanteEmisions e ON e.RFC = c.RFC AND e.Serie = c.Serie AND e.Folio = c.Folio
    LEFT JOIN CatTipoDocumentos td ON td.IDTipoDoc = c.TipoDoc
    WHERE CumpleBusquedaComprobantes(c.RFC, e.IDSucursal, c.RFCCP, c.RazonSocial, c.Serie, c.Folio,
        c.FechaEmision, c.Total, IFNULL(td.Descripcion, ''), c.Status, c.FolioGUID,
        RFC, IDSucursal, RFCCP, RazonSocial, Serie, Folio, Fecha, Importe, TipoComprobante,
        Estatus, Id, UUID);
END //

-- A page of the issued documents, newest first: RegTomar rows after the first RegInicial
-- (RegTomar NULL or 0: every row). RFC is the receiver's. Status 1 is a cancelled document; the
-- detail tells a pending cancellation (2) from a completed one (3, 6).
CREATE OR REPLACE PROCEDURE BusquedaComprobantes(
    RFC VARCHAR(13), IDSucursal INT, RFCCP VARCHAR(13), RazonSocial VARCHAR(200), Serie VARCHAR(25),
    Folio BIGINT, Fecha DATETIME(3), Importe DECIMAL(20,6), TipoComprobante VARCHAR(30),
    Estatus TINYINT UNSIGNED, Id VARCHAR(50), UUID VARCHAR(36), RegInicial INT, RegTomar INT)
BEGIN
    DECLARE vInicial BIGINT UNSIGNED DEFAULT IF(IFNULL(RegInicial, 0) > 0, RegInicial, 0);
    DECLARE vTomar BIGINT UNSIGNED DEFAULT IF(IFNULL(RegTomar, 0) > 0, RegTomar, 18446744073709551615);
    SELECT IFNULL(c.RFCCP, '') AS RFC, IFNULL(c.RazonSocial, '') AS RAZON_SOCIAL, c.Serie AS SERIE,
        c.Folio AS FOLIO, IFNULL(c.FolioGUID, '') AS FOLIO_FISCAL, c.FechaEmision AS FECHA,
        c.Total AS IMPORTE, IFNULL(td.Descripcion, '') AS COMPROBANTE,
        IF(c.Status = 1, 'Cancelado', 'Activo') AS ESTATUS,
        CASE cc.IdStatusCancelacion WHEN 2 THEN 'En proceso' WHEN 3 THEN 'Cancelado'
            WHEN 6 THEN 'Cancelado' END AS `DETALLE ESTATUS`
    FROM Comprobantes c
    JOIN ComprobanteEmisions e ON e.RFC = c.RFC AND e.Serie = c.Serie AND e.Folio = c.Folio
    LEFT JOIN CatTipoDocumentos td ON td.IDTipoDoc = c.TipoDoc
    LEFT JOIN ComprobanteCancelacions cc ON cc.FolioGUID = c.FolioGUID
    WHERE CumpleBusquedaComprobantes(c.RFC, e.IDSucursal, c.RFCCP, c.RazonSocial, c.Serie, c.Folio,
        c.FechaEmision, c.Total, IFNULL(td.Descripcion, ''), c.Status, c.FolioGUID,
        RFC, IDSucursal, RFCCP, RazonSocial, Serie, Folio, Fecha, Importe, TipoComprobante,
        Estatus, Id, UUID)
    ORDER BY c.FechaEmision DESC, c.Serie, c.Folio
    LIMIT vInicial, vTomar;
END //

-- As BusquedaComprobantes, plus ID: the document's recorded file name (the first, if several).
CREATE OR REPLACE PROCEDURE BusquedaComprobantesIntegra(
    RFC VARCHAR(13), IDSucursal INT, RFCCP VARCHAR(13), RazonSocial VARCHAR(200), Serie VARCHAR(25),
    Folio BIGINT, Fecha DATETIME(3), Importe DECIMAL(20,6), TipoComprobante VARCHAR(30),
    Estatus TINYINT UNSIGNED, Id VARCHAR(500), UUID VARCHAR(36), RegInicial INT, RegTomar INT)
BEGIN
    DECLARE vInicial BIGINT UNSIGNED DEFAULT IF(IFNULL(RegInicial, 0) > 0, RegInicial, 0);
    DECLARE vTomar BIGINT UNSIGNED DEFAULT IF(IFNULL(RegTomar, 0) > 0, RegTomar, 18446744073709551615);
    SELECT IFNULL(c.RFCCP, '') AS RFC, IFNULL(c.RazonSocial, '') AS RAZON_SOCIAL, c.Serie AS SERIE,
        c.Folio AS FOLIO, c.FolioGUID AS FOLIO_FISCAL, c.FechaEmision AS FECHA,
        c.Total AS IMPORTE, IFNULL(td.Descripcion, '') AS COMPROBANTE,
        IF(c.Status = 1, 'Cancelado', 'Activo') AS ESTATUS,
        (SELECT MIN(n.NombreComprobante) FROM ComprobanteNombres n WHERE n.FolioGUID = c.FolioGUID) AS ID,
        CASE cc.IdStatusCancelacion WHEN 2 THEN 'En proceso' WHEN 3 THEN 'Cancelado'
            WHEN 6 THEN 'Cancelado' END AS `DETALLE ESTATUS`
    FROM Comprobantes c
    JOIN ComprobanteEmisions e ON e.RFC = c.RFC AND e.Serie = c.Serie AND e.Folio = c.Folio
    LEFT JOIN CatTipoDocumentos td ON td.IDTipoDoc = c.TipoDoc
    LEFT JOIN ComprobanteCancelacions cc ON cc.FolioGUID = c.FolioGUID
    WHERE CumpleBusquedaComprobantes(c.RFC, e.IDSucursal, c.RFCCP, c.RazonSocial, c.Serie, c.Folio,
        c.FechaEmision, c.Total, IFNULL(td.Descripcion, ''), c.Status, c.FolioGUID,
        RFC, IDSucursal, RFCCP, RazonSocial, Serie, Folio, Fecha, Importe, TipoComprobante,
        Estatus, Id, UUID)
    ORDER BY c.FechaEmision DESC, c.Serie, c.Folio
    LIMIT vInicial, vTomar;
END //

-- Empties the console event log.
CREATE OR REPLACE PROCEDURE sp_BorraLogConsola()
BEGIN
    DELETE FROM LogConsolas;
END //

-- Client verification (Fenix33). A client (TipoEmpresa 0) of the branch waits for the
-- verification service while its SucursalClienteVerificaciones row has Verificado 0; the service
-- writes the result to IdEstatusVerificacion of both rows (CatEstatusVerificacions: 2 is an error).

-- Queues every client of the branch, so that the service fetches its fiscal data.
CREATE OR REPLACE PROCEDURE SolicitaDatosFiscalesClientes(RFCEmisor VARCHAR(13), IDSucursal SMALLINT)
BEGIN
    INSERT INTO SucursalClienteVerificaciones (RFC, IDSucursal, RFCCP, Verificado, FechaModificacion)
    SELECT c.RFC, c.IDSucursal, c.RFCCP, 0, NOW(3)
    FROM SucursalClienteProveedores c
    WHERE c.RFC = RFCEmisor AND c.IDSucursal = IDSucursal AND c.TipoEmpresa = 0
    ON DUPLICATE KEY UPDATE Verificado = 0, FechaModificacion = NOW(3);
END //

-- Queues the clients of the branch that have no verification status yet.
CREATE OR REPLACE PROCEDURE SolicitaVerificacionClientes(RFCEmisor VARCHAR(13), IDSucursal SMALLINT)
BEGIN
    INSERT INTO SucursalClienteVerificaciones (RFC, IDSucursal, RFCCP, Verificado, FechaModificacion)
    SELECT c.RFC, c.IDSucursal, c.RFCCP, 0, NOW(3)
    FROM SucursalClienteProveedores c
    WHERE c.RFC = RFCEmisor AND c.IDSucursal = IDSucursal AND c.TipoEmpresa = 0
        AND c.IdEstatusVerificacion IS NULL
    ON DUPLICATE KEY UPDATE Verificado = 0, FechaModificacion = NOW(3);
END //

-- Counts the clients of the branch: without a status and not queued, with a status other than
-- an error, queued, and with an error.
CREATE OR REPLACE PROCEDURE SolicitaConteoClientesVerificacion(RFCEmisor VARCHAR(13), IDSucursal SMALLINT,
    INOUT ClientesSinVerificar INT, INOUT ClientesVerificados INT, INOUT EnProcesoDeVerificacion INT,
    INOUT ConError INT)
BEGIN
    SELECT IFNULL(SUM(c.IdEstatusVerificacion IS NULL AND v.RFCCP IS NULL), 0),
           IFNULL(SUM(c.IdEstatusVerificacion IS NOT NULL AND c.IdEstatusVerificacion <> 2), 0),
           IFNULL(SUM(v.RFCCP IS NOT NULL), 0),
           IFNULL(SUM(c.IdEstatusVerificacion = 2), 0)
    INTO ClientesSinVerificar, ClientesVerificados, EnProcesoDeVerificacion, ConError
    FROM SucursalClienteProveedores c
    LEFT JOIN SucursalClienteVerificaciones v ON v.RFC = c.RFC AND v.IDSucursal = c.IDSucursal
        AND v.RFCCP = c.RFCCP AND v.Verificado = 0
    WHERE c.RFC = RFCEmisor AND c.IDSucursal = IDSucursal AND c.TipoEmpresa = 0;
END //

DELIMITER ;
