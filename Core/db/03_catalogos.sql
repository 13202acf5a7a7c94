-- Catalogue rows the code cannot work without, loaded after 01_tablas.sql.

-- Taxes of the SAT catalogue c_Impuesto, and its c_TasaOCuota rates and amounts: the checks of a
-- branch's federal taxes (ValidaImpuestoFederal33) accept only values these rows allow. Rates are
-- fractions.
INSERT INTO CatImpuestos (IdImpuesto, Descripcion) VALUES
    ('001', 'ISR'), ('002', 'IVA'), ('003', 'IEPS');

INSERT INTO CatTasaCuotas (IdImpuesto, TipoRango, ValorMinimo, ValorMaximo, TipoFactor, Traslado, Retencion, InicioVigencia, FinVigencia, Activo) VALUES
    ('002', 'Fijo', NULL, 0.000000, 'Tasa', 1, 0, '2017-01-01', NULL, 1),
    ('002', 'Fijo', NULL, 0.080000, 'Tasa', 1, 0, '2019-01-01', NULL, 1),
    ('002', 'Fijo', NULL, 0.160000, 'Tasa', 1, 0, '2017-01-01', NULL, 1),
    ('002', 'Rango', 0.000000, 0.160000, 'Tasa', 0, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.000000, 'Tasa', 1, 0, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.030000, 'Tasa', 0, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.060000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.070000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.080000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.090000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.250000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.265000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.300000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.304000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.500000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 0.530000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Fijo', NULL, 1.600000, 'Tasa', 1, 1, '2017-01-01', NULL, 1),
    ('003', 'Rango', 0.000000, 43.770000, 'Cuota', 1, 1, '2017-01-01', NULL, 1),
    ('001', 'Rango', 0.000000, 0.350000, 'Tasa', 0, 1, '2017-01-01', NULL, 1);

-- Results of the client verification; the verification procedures count 2 as an error.
INSERT INTO CatEstatusVerificacions (IdEstatusVerificacion, Descripcion) VALUES
    (1, 'Verificado'), (2, 'Error');

-- A few rows of the SAT catalogues of the invoice form (c_Moneda, c_UsoCFDI: 1 natural persons,
-- 2 companies, 3 both, P01 turned off; c_MetodoPago, c_RegimenFiscal, 609 no longer in force).
INSERT INTO CatMonedasSATs (IdMoneda, Descripcion, InicioVigencia, FinVigencia, Activo) VALUES
    ('MXN', 'Peso Mexicano', '2017-01-01', NULL, 1), ('USD', 'Dolar americano', '2017-01-01', NULL, 1);
INSERT INTO CatUsoCFDIs (IdUsoCFDI, Descripcion, IdPersona, InicioVigencia, FinVigencia, Activo) VALUES
    ('G03', 'Gastos en general', 3, '2017-01-01', NULL, 1),
    ('D01', 'Honorarios médicos, dentales y gastos hospitalarios', 1, '2017-01-01', NULL, 1),
    ('P01', 'Por definir', 3, '2017-01-01', NULL, 0);
INSERT INTO CatMetodoPagos (IdMetodoPago, Descripcion, InicioVigencia, FinVigencia, Activo) VALUES
    ('PUE', 'Pago en una sola exhibición', '2017-01-01', NULL, 1), ('PPD', 'Pago en parcialidades o diferido', '2017-01-01', NULL, 1);
INSERT INTO CatRegimenes (IDRegimen, Descripcion, InicioVigencia, FinVigencia, Activo) VALUES
    (601, 'General de Ley Personas Morales', '2016-11-12', NULL, 1),
    (609, 'Consolidación', '2016-11-12', '2019-12-31', 1);

-- The portal's own catalogues: document types (8 payments and 11 payroll, as DAL/DE/Comprobantes.cs
-- uses them) and business lines.
INSERT INTO CatTipoDocumentos (IDTipoDoc, Descripcion) VALUES (1, 'Factura'), (8, 'Pagos'), (11, 'Nómina');
INSERT INTO CatGiros (IDGiro, Descripcion) VALUES (1, 'Comercio');

-- Geography by postal code, and the time zones of two postal codes (06000 without summer time,
-- 22000 on the border rule).
INSERT INTO CatPaises (IDPais, Descripcion) VALUES (1, 'México');
INSERT INTO CatEstados (IDEstado, Descripcion) VALUES (9, 'Ciudad de México'), (14, 'Jalisco');
INSERT INTO CatMunicipios (IDMunicipio, IDEstado, Descripcion) VALUES (15, 9, 'Cuauhtémoc'), (39, 14, 'Guadalajara');
INSERT INTO CatColonias (IDColonia, IDMunicipio, Descripcion, CodigoPostal) VALUES
    (1, 15, 'Centro', '06000'), (2, 39, 'Centro', '44100'), (3, 39, 'Barranquitas', '44100');
INSERT INTO CatCodigosPostalesSATs (IdCodigoPostal, MesInicioHorarioVerano, DiaInicioHorarioVerano, DiferenciaHorarioVerano, DiaInicioHorarioInvierno, DiferenciaHorarioInvierno) VALUES
    ('06000', NULL, NULL, -6, NULL, -6), ('22000', 'Marzo', 'Segundo domingo', -7, 'Primer domingo', -8);

-- Carta Porte permit types: a road one, a maritime one and TPXX00.
INSERT INTO CartaPorte_TipoPermiso (VALOR, CLAVE_TRANSPORTE) VALUES ('TPAF01', '01'), ('TPTM01', '02'), ('TPXX00', NULL);
