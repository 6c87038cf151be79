-- Esquema de la base de datos sellalia (SQL Server): tablas, vistas y filas únicas que usan
-- la web y el cargador del fichero BNP.
CREATE TABLE [dbo].[sellalia_graficas_valores_d] (
    [id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fecha] DATETIME,
    [valor] FLOAT,
    [valor_liquidativo] FLOAT,
    [time_stamp] DATETIME
)
GO
CREATE TABLE [dbo].[sellalia_graficas_valores_u] (
    [id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fecha] DATETIME,
    [valor] FLOAT,
    [valor_liquidativo] FLOAT,
    [time_stamp] DATETIME
)
GO
CREATE TABLE [dbo].[sellalia_valores_income] (
    [id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fecha] DATETIME,
    [valor] FLOAT,
    [valor_liquidativo] FLOAT,
    [time_stamp] DATETIME
)
GO
CREATE TABLE [dbo].[sellalia_valores_pareturn] (
    [id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [fecha] DATETIME,
    [valor] FLOAT,
    [valor_liquidativo] FLOAT,
    [time_stamp] DATETIME
)
GO
CREATE TABLE [dbo].[sellalia_web_cabecera] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [codigo_titular] NVARCHAR(100),
    [nif] NVARCHAR(100),
    [nombre] NVARCHAR(100),
    [apellidos] NVARCHAR(100),
    [codigo_fondo] INT,
    [nombre_fondo] NVARCHAR(100),
    [es_primer_titular] BIT,
    [codigo_comercializador] NVARCHAR(100)
)
GO
CREATE TABLE [dbo].[sellalia_web_claves] (
    [id_registro] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [nif] NVARCHAR(100),
    [clave] NVARCHAR(100),
    [cambiada] INT,
    [tipo_clave] INT
)
GO
CREATE TABLE [dbo].[sellalia_web_config] (
    [id_registro] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [clave] NVARCHAR(100),
    [valor] NVARCHAR(100)
)
GO
CREATE TABLE [dbo].[sellalia_web_emision] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [fecha_inicial] DATETIME,
    [fecha_final] DATETIME,
    [hora_emision_archivo] DATETIME
)
GO
CREATE TABLE [dbo].[sellalia_web_grupos_titularidad] (
    [id_relacion] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [codigo_cliente] BIGINT,
    [nif] NVARCHAR(100)
)
GO
CREATE TABLE [dbo].[sellalia_web_rel_nif_grupos] (
    [id_relacion] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [nif] NVARCHAR(100),
    [codigo_cliente] BIGINT
)
GO
CREATE TABLE [dbo].[sellalia_web_rentabilidad] (
    [id_registro] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [cx_rentabilidad_valor] FLOAT,
    [cx_rentabilidad_fecha] DATETIME,
    [cy_rentabilidad_valor] FLOAT,
    [cy_rentabilidad_fecha] DATETIME,
    [cx_rentabilidad_180d] NVARCHAR(30),
    [cx_rentabilidad_365d] NVARCHAR(30),
    [cx_rentabilidad_desde_inicio] NVARCHAR(30),
    [cy_rentabilidad_180d] NVARCHAR(30),
    [cy_rentabilidad_365d] NVARCHAR(30),
    [cy_rentabilidad_desde_inicio] NVARCHAR(30),
    [cx_rentabilidad_rfe_180d] NVARCHAR(30),
    [cx_rentabilidad_rfe_365d] NVARCHAR(30),
    [cx_rentabilidad_rfe_desde_inicio] NVARCHAR(30),
    [cy_rentabilidad_rfe_180d] NVARCHAR(30),
    [cy_rentabilidad_rfe_365d] NVARCHAR(30),
    [cy_rentabilidad_rfe_desde_inicio] NVARCHAR(30),
    [cx_rentabilidad_5anios] NVARCHAR(30),
    [cy_rentabilidad_5anios] NVARCHAR(30),
    [cx_rentabilidad_rfe_5anios] NVARCHAR(30),
    [cy_rentabilidad_rfe_5anios] NVARCHAR(30),
    [cincome_rentabilidad_valor] NVARCHAR(30),
    [cincome_rentabilidad_fecha] NVARCHAR(30),
    [cequity_rentabilidad_valor] NVARCHAR(30),
    [cequity_rentabilidad_fecha] NVARCHAR(30),
    [cequity_rentabilidad_180d] NVARCHAR(30),
    [cequity_rentabilidad_365d] NVARCHAR(30),
    [cequity_rentabilidad_desde_inicio] NVARCHAR(30),
    [cincome_rentabilidad_180d] NVARCHAR(30),
    [cincome_rentabilidad_365d] NVARCHAR(30),
    [cincome_rentabilidad_desde_inicio] NVARCHAR(30),
    [cequity_rentabilidad_rfe_180d] NVARCHAR(30),
    [cequity_rentabilidad_rfe_365d] NVARCHAR(30),
    [cequity_rentabilidad_rfe_desde_inicio] NVARCHAR(30),
    [cequity_rentabilidad_5anios] NVARCHAR(30),
    [cequity_rentabilidad_rfe_5anios] NVARCHAR(30),
    [cincome_rentabilidad_rfe_180d] NVARCHAR(30),
    [cincome_rentabilidad_rfe_365d] NVARCHAR(30),
    [cincome_rentabilidad_rfe_desde_inicio] NVARCHAR(30),
    [cincome_rentabilidad_5anios] NVARCHAR(30),
    [cincome_rentabilidad_rfe_5anios] NVARCHAR(30)
)
GO
CREATE TABLE [dbo].[sellalia_web_sharpe] (
    [id_registro] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [cx_sharpe_valor] FLOAT,
    [cx_sharpe_fecha] DATETIME,
    [cy_sharpe_valor] FLOAT,
    [cy_sharpe_fecha] DATETIME,
    [cx_sharpe_180d] NVARCHAR(30),
    [cx_sharpe_365d] NVARCHAR(30),
    [cx_sharpe_desde_inicio] NVARCHAR(30),
    [cy_sharpe_180d] NVARCHAR(30),
    [cy_sharpe_365d] NVARCHAR(30),
    [cy_sharpe_desde_inicio] NVARCHAR(30),
    [cx_sharpe_rfe_180d] NVARCHAR(30),
    [cx_sharpe_rfe_365d] NVARCHAR(30),
    [cx_sharpe_rfe_desde_inicio] NVARCHAR(30),
    [cy_sharpe_rfe_180d] NVARCHAR(30),
    [cy_sharpe_rfe_365d] NVARCHAR(30),
    [cy_sharpe_rfe_desde_inicio] NVARCHAR(30),
    [cx_sharpe_5anios] NVARCHAR(30),
    [cy_sharpe_5anios] NVARCHAR(30),
    [cx_sharpe_rfe_5anios] NVARCHAR(30),
    [cy_sharpe_rfe_5anios] NVARCHAR(30),
    [cincome_sharpe_valor] NVARCHAR(30),
    [cincome_sharpe_fecha] NVARCHAR(30),
    [cequity_sharpe_valor] NVARCHAR(30),
    [cequity_sharpe_fecha] NVARCHAR(30),
    [cincome_sharpe_180d] NVARCHAR(30),
    [cincome_sharpe_365d] NVARCHAR(30),
    [cincome_sharpe_desde_inicio] NVARCHAR(30),
    [cequity_sharpe_180d] NVARCHAR(30),
    [cequity_sharpe_365d] NVARCHAR(30),
    [cequity_sharpe_desde_inicio] NVARCHAR(30),
    [cincome_sharpe_rfe_180d] NVARCHAR(30),
    [cincome_sharpe_rfe_365d] NVARCHAR(30),
    [cincome_sharpe_rfe_desde_inicio] NVARCHAR(30),
    [cequity_sharpe_rfe_180d] NVARCHAR(30),
    [cequity_sharpe_rfe_365d] NVARCHAR(30),
    [cequity_sharpe_rfe_desde_inicio] NVARCHAR(30),
    [cincome_sharpe_5anios] NVARCHAR(30),
    [cequity_sharpe_5anios] NVARCHAR(30),
    [cincome_sharpe_rfe_5anios] NVARCHAR(30),
    [cequity_sharpe_rfe_5anios] NVARCHAR(30)
)
GO
CREATE TABLE [dbo].[sellalia_web_volatilidad] (
    [id_registro] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [cx_vol_historica] NVARCHAR(30),
    [cx_vol_30d] NVARCHAR(30),
    [cx_vol_90d] NVARCHAR(30),
    [cx_vol_180d] NVARCHAR(30),
    [cx_vrisk_var] NVARCHAR(30),
    [cx_vrisk_mensual] NVARCHAR(30),
    [cx_vrisk_anualizado] NVARCHAR(30),
    [cx_fecha_calculo] DATETIME,
    [cy_vol_historica] NVARCHAR(30),
    [cy_vol_30d] NVARCHAR(30),
    [cy_vol_90d] NVARCHAR(30),
    [cy_vol_180d] NVARCHAR(30),
    [cy_vrisk_var] NVARCHAR(30),
    [cy_vrisk_mensual] NVARCHAR(30),
    [cy_vrisk_anualizado] NVARCHAR(30),
    [cy_fecha_calculo] DATETIME,
    [cx_vol_365d] NVARCHAR(30),
    [cx_vol_rfe_historica] NVARCHAR(30),
    [cx_vol_rfe_90d] NVARCHAR(30),
    [cx_vol_rfe_180d] NVARCHAR(30),
    [cx_vol_rfe_365d] NVARCHAR(30),
    [cy_vol_365d] NVARCHAR(30),
    [cy_vol_rfe_historica] NVARCHAR(30),
    [cy_vol_rfe_90d] NVARCHAR(30),
    [cy_vol_rfe_180d] NVARCHAR(30),
    [cy_vol_rfe_365d] NVARCHAR(30),
    [cx_vol_rel_historica] NVARCHAR(30),
    [cx_vol_rel_90d] NVARCHAR(30),
    [cx_vol_rel_180d] NVARCHAR(30),
    [cx_vol_rel_365d] NVARCHAR(30),
    [cy_vol_rel_historica] NVARCHAR(30),
    [cy_vol_rel_90d] NVARCHAR(30),
    [cy_vol_rel_180d] NVARCHAR(30),
    [cy_vol_rel_365d] NVARCHAR(30),
    [cx_vrisk_desde_inicio] NVARCHAR(30),
    [cy_vrisk_desde_inicio] NVARCHAR(30),
    [cx_vrisk_rfe_desde_inicio] NVARCHAR(30),
    [cy_vrisk_rfe_desde_inicio] NVARCHAR(30),
    [cx_vol_5anios] NVARCHAR(30),
    [cy_vol_5anios] NVARCHAR(30),
    [cx_vol_rel_5anios] NVARCHAR(30),
    [cy_vol_rel_5anios] NVARCHAR(30),
    [cx_vol_rfe_5anios] NVARCHAR(30),
    [cy_vol_rfe_5anios] NVARCHAR(30),
    [cincome_vol_5anios] NVARCHAR(30),
    [cincome_vol_historica] NVARCHAR(30),
    [cincome_vol_180d] NVARCHAR(30),
    [cincome_vol_365d] NVARCHAR(30),
    [cequity_vol_5anios] NVARCHAR(30),
    [cequity_vol_historica] NVARCHAR(30),
    [cequity_vol_180d] NVARCHAR(30),
    [cequity_vol_365d] NVARCHAR(30),
    [cincome_vol_rfe_5anios] NVARCHAR(30),
    [cincome_vol_rfe_180d] NVARCHAR(30),
    [cincome_vol_rfe_365d] NVARCHAR(30),
    [cincome_vol_rfe_historica] NVARCHAR(30),
    [cequity_vol_rfe_5anios] NVARCHAR(30),
    [cequity_vol_rfe_180d] NVARCHAR(30),
    [cequity_vol_rfe_365d] NVARCHAR(30),
    [cequity_vol_rfe_historica] NVARCHAR(30),
    [cincome_fecha_calculo] DATETIME,
    [cequity_fecha_calculo] DATETIME
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_3] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [codigo_titular] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_cuenta] NVARCHAR(100),
    [fecha_operacion] DATETIME,
    [fecha_valor] DATETIME,
    [tipo_operacion] NVARCHAR(100),
    [participaciones] FLOAT,
    [valor_liquidativo] FLOAT,
    [efectivo] FLOAT,
    [liquido] FLOAT,
    [comision] FLOAT,
    [plusvalia_bruta] FLOAT,
    [plusvalia_fiscal] FLOAT,
    [retencion] FLOAT
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_4] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [codigo_titular] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_cuenta] NVARCHAR(100),
    [saldo_actual] FLOAT,
    [valor_liquidativo] FLOAT,
    [total_valoracion] FLOAT,
    [percent_patrimonio] FLOAT,
    [pyg_no_realizadas] FLOAT,
    [rtbdad_bruta_inversion] FLOAT,
    [tae_media_inversion] FLOAT
)
GO
CREATE TABLE [dbo].[excel_codigos_titularidad] (
    [CODIGO_CLIENTE] BIGINT,
    [codigo_cuenta_y] NVARCHAR(100),
    [codigo_cuenta_x] NVARCHAR(100),
    [codigo_cuenta_bruselas] NVARCHAR(100),
    [codigo_cuenta_income] NVARCHAR(100),
    [C1NOMBRE] NVARCHAR(100),
    [C1APELLIDOS] NVARCHAR(100),
    [C1DNINIF] NVARCHAR(100),
    [C2NOMBRE] NVARCHAR(100),
    [C2APELLIDOS] NVARCHAR(100),
    [C2DNINIF] NVARCHAR(100),
    [C3NOMBRE] NVARCHAR(100),
    [C3APELLIDOS] NVARCHAR(100),
    [C3DNINIF] NVARCHAR(100),
    [C4NOMBRE] NVARCHAR(100),
    [C4APELLIDOS] NVARCHAR(100),
    [C4DNINIF] NVARCHAR(100),
    [C5NOMBRE] NVARCHAR(100),
    [C5APELLIDOS] NVARCHAR(100),
    [C5DNINIF] NVARCHAR(100),
    [C6NOMBRE] NVARCHAR(100),
    [C6APELLIDOS] NVARCHAR(100),
    [C6DNINIF] NVARCHAR(100),
    [id_registro] INT IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[FicheroBNP] (
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Nombre_Fichero] NVARCHAR(100),
    [Estado] INT NOT NULL,
    [Fecha_Inicio] DATETIME,
    [Fecha_Fin] DATETIME
)
GO
CREATE TABLE [dbo].[sellalia_web_1ertitular_cuentas] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [nif] NVARCHAR(100),
    [codigo_cuenta] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_titular] NVARCHAR(100)
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_4_historico] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [fecha_saldos] DATETIME,
    [codigo_titular] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_cuenta] NVARCHAR(100),
    [saldo_actual] FLOAT,
    [valor_liquidativo] FLOAT,
    [total_valoracion] FLOAT,
    [percent_patrimonio] FLOAT,
    [pyg_no_realizadas] FLOAT,
    [rtbdad_bruta_inversion] FLOAT,
    [tae_media_inversion] FLOAT
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_5] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [nif] NVARCHAR(100),
    [siglas_domicilio] NVARCHAR(100),
    [domicilio] NVARCHAR(100),
    [num_casa] NVARCHAR(100),
    [piso_letra] NVARCHAR(100),
    [codigo_provincia] NVARCHAR(100),
    [cp] NVARCHAR(100),
    [poblacion] NVARCHAR(100),
    [nacion] NVARCHAR(100),
    [atencion_de] NVARCHAR(100),
    [prov_extranjera] NVARCHAR(100),
    [cp_extranjero] NVARCHAR(100)
)
GO
CREATE TABLE [dbo].[sellalia_web_1ertitular_cuentas_temp] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [nif] NVARCHAR(100),
    [codigo_cuenta] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_titular] NVARCHAR(100)
)
GO
CREATE TABLE [dbo].[sellalia_web_cabecera_temp] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [codigo_titular] NVARCHAR(100),
    [nif] NVARCHAR(100),
    [nombre] NVARCHAR(100),
    [apellidos] NVARCHAR(100),
    [codigo_fondo] INT,
    [nombre_fondo] NVARCHAR(100),
    [es_primer_titular] BIT,
    [codigo_comercializador] NVARCHAR(100)
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_3_temp] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [codigo_titular] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_cuenta] NVARCHAR(100),
    [fecha_operacion] DATETIME,
    [fecha_valor] DATETIME,
    [tipo_operacion] NVARCHAR(100),
    [participaciones] FLOAT,
    [valor_liquidativo] FLOAT,
    [efectivo] FLOAT,
    [liquido] FLOAT,
    [comision] FLOAT,
    [plusvalia_bruta] FLOAT,
    [plusvalia_fiscal] FLOAT,
    [retencion] FLOAT
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_4_temp] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [codigo_titular] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_cuenta] NVARCHAR(100),
    [saldo_actual] FLOAT,
    [valor_liquidativo] FLOAT,
    [total_valoracion] FLOAT,
    [percent_patrimonio] FLOAT,
    [pyg_no_realizadas] FLOAT,
    [rtbdad_bruta_inversion] FLOAT,
    [tae_media_inversion] FLOAT
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_4_historico_temp] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [fecha_saldos] DATETIME,
    [codigo_titular] NVARCHAR(100),
    [codigo_fondo] INT,
    [codigo_cuenta] NVARCHAR(100),
    [saldo_actual] FLOAT,
    [valor_liquidativo] FLOAT,
    [total_valoracion] FLOAT,
    [percent_patrimonio] FLOAT,
    [pyg_no_realizadas] FLOAT,
    [rtbdad_bruta_inversion] FLOAT,
    [tae_media_inversion] FLOAT
)
GO
CREATE TABLE [dbo].[sellalia_web_regs_tipo_5_temp] (
    [id_registro] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [timestamp] DATETIME DEFAULT GETDATE(),
    [nif] NVARCHAR(100),
    [siglas_domicilio] NVARCHAR(100),
    [domicilio] NVARCHAR(100),
    [num_casa] NVARCHAR(100),
    [piso_letra] NVARCHAR(100),
    [codigo_provincia] NVARCHAR(100),
    [cp] NVARCHAR(100),
    [poblacion] NVARCHAR(100),
    [nacion] NVARCHAR(100),
    [atencion_de] NVARCHAR(100),
    [prov_extranjera] NVARCHAR(100),
    [cp_extranjero] NVARCHAR(100)
)
GO
CREATE VIEW [dbo].[View_valoresSellalia] AS
SELECT x.[fecha], x.[id] AS idSellaliaX, x.[valor] AS valorSellaliaX, x.[valor_liquidativo] AS vLiquidativoSellaliaX,
    y.[id] AS idSellaliaY, y.[valor] AS valorSellaliaY, y.[valor_liquidativo] AS vLiquidativoSellaliaY,
    i.[id] AS idSellaliaIncome, i.[valor] AS valorSellaliaIncome, i.[valor_liquidativo] AS vLiquidativoSellaliaIncome,
    e.[id] AS idPareturnSellaliaEquity, e.[valor_liquidativo] AS vLiquidativoPareturnSellaliaEquity, e.[valor] AS valorPareturnSellaliaEquity
FROM [dbo].[sellalia_graficas_valores_d] x
    INNER JOIN [dbo].[sellalia_graficas_valores_u] y ON y.[fecha] = x.[fecha]
    INNER JOIN [dbo].[sellalia_valores_income] i ON i.[fecha] = x.[fecha]
    INNER JOIN [dbo].[sellalia_valores_pareturn] e ON e.[fecha] = x.[fecha]
GO
CREATE VIEW [dbo].[View_listaGestionUsuarios] AS
SELECT DISTINCT [nif], [nombre], [apellidos] FROM [dbo].[sellalia_web_cabecera]
GO
CREATE VIEW [dbo].[View_GruporTitularidad] AS
SELECT g.[id_relacion], g.[codigo_cliente], g.[nif], u.[nombre], u.[apellidos]
FROM [dbo].[sellalia_web_grupos_titularidad] g
    INNER JOIN [dbo].[View_listaGestionUsuarios] u ON u.[nif] = g.[nif]
GO
INSERT INTO [dbo].[sellalia_web_rentabilidad] ([timestamp]) VALUES (GETDATE());
INSERT INTO [dbo].[sellalia_web_sharpe] ([timestamp]) VALUES (GETDATE());
INSERT INTO [dbo].[sellalia_web_volatilidad] ([timestamp]) VALUES (GETDATE());
GO
