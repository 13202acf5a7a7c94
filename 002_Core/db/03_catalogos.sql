-- Catalogue rows the code cannot work without, loaded after 01_tablas.sql.

-- Taxes of the SAT catalogue c_Impuesto, and its c_TasaOCuota rates and amounts: the checks of a
-- branch's federal taxes (ValidaImpuestoFederal33) accept only values these rows allow. Rates are
-- fractions. IEPS cuota rows must follow the IEPS rate rows (the check reads them in key order).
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
