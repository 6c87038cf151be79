/*
 * Exposes the database as an Entity Framework 6 DbContext whose mapping comes from model metadata
 * rather than from these classes. The parameterless constructor picks the connection by its
 * configured name. Each DbSet property then gives LINQ query, add and remove access to one mapped
 * entity type. The class is partial, so more members can live in other files of the same
 * namespace. The entity classes shown alongside carry only scalar properties and no navigation
 * properties, so any link between them, such as matching rows on nif or codigo_fondo, has to be
 * written as an explicit join in queries.
 */
namespace JaldeTro
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class sellaliaEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF treat the string only as a connection-string name to look up
        /// in the application's configuration. If no entry with that name exists, construction
        /// fails instead of falling back to a database chosen by convention.
        /// </summary>
        public sellaliaEntities()
            : base("name=sellaliaEntities")
        {
        }
    
        /// <summary>
        /// Throwing here stops EF from building the model by convention from the entity classes.
        /// The mapping must come from the model metadata named in the connection string. This
        /// method is only reached, and then fails, when that entry is a plain database connection
        /// string without model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The sets are virtual so that proxies or test doubles can override them, and EF assigns
        /// each setter when the context is constructed. Which table or view backs a set is decided
        /// by the model metadata, not by the property name.
        /// </summary>
        public virtual DbSet<sellalia_graficas_valores_d> sellalia_graficas_valores_d { get; set; }
        public virtual DbSet<sellalia_graficas_valores_u> sellalia_graficas_valores_u { get; set; }
        public virtual DbSet<sellalia_valores_income> sellalia_valores_income { get; set; }
        public virtual DbSet<sellalia_valores_pareturn> sellalia_valores_pareturn { get; set; }
        public virtual DbSet<sellalia_web_1ertitular_cuentas> sellalia_web_1ertitular_cuentas { get; set; }
        public virtual DbSet<sellalia_web_cabecera> sellalia_web_cabecera { get; set; }
        public virtual DbSet<sellalia_web_claves> sellalia_web_claves { get; set; }
        public virtual DbSet<sellalia_web_config> sellalia_web_config { get; set; }
        public virtual DbSet<sellalia_web_emision> sellalia_web_emision { get; set; }
        public virtual DbSet<sellalia_web_grupos_titularidad> sellalia_web_grupos_titularidad { get; set; }
        public virtual DbSet<sellalia_web_regs_tipo_5> sellalia_web_regs_tipo_5 { get; set; }
        public virtual DbSet<sellalia_web_rel_nif_grupos> sellalia_web_rel_nif_grupos { get; set; }
        public virtual DbSet<sellalia_web_rentabilidad> sellalia_web_rentabilidad { get; set; }
        public virtual DbSet<sellalia_web_sharpe> sellalia_web_sharpe { get; set; }
        public virtual DbSet<sellalia_web_vasallos> sellalia_web_vasallos { get; set; }
        public virtual DbSet<sellalia_web_volatilidad> sellalia_web_volatilidad { get; set; }
        public virtual DbSet<cl_acciones_comerciales> cl_acciones_comerciales { get; set; }
        public virtual DbSet<cl_aux_estados_accion> cl_aux_estados_accion { get; set; }
        public virtual DbSet<cl_aux_intervalos_alertas> cl_aux_intervalos_alertas { get; set; }
        public virtual DbSet<cl_aux_tipo_accion_comercial> cl_aux_tipo_accion_comercial { get; set; }
        public virtual DbSet<cl_aux_tipo_cliente> cl_aux_tipo_cliente { get; set; }
        public virtual DbSet<cl_aux_tipo_via> cl_aux_tipo_via { get; set; }
        public virtual DbSet<cl_avisos_enviados> cl_avisos_enviados { get; set; }
        public virtual DbSet<cl_clientes> cl_clientes { get; set; }
        public virtual DbSet<cl_comerciales> cl_comerciales { get; set; }
        public virtual DbSet<cl_comercializadores> cl_comercializadores { get; set; }
        public virtual DbSet<cl_rel_cliente_familiar> cl_rel_cliente_familiar { get; set; }
        public virtual DbSet<cl_rel_cliente_lstcodigos> cl_rel_cliente_lstcodigos { get; set; }
        public virtual DbSet<dtproperties> dtproperties { get; set; }
        public virtual DbSet<excel_codigos_titularidad> excel_codigos_titularidad { get; set; }
        public virtual DbSet<FicheroBNP> FicheroBNP { get; set; }
        public virtual DbSet<sellalia_aux_provincias> sellalia_aux_provincias { get; set; }
        public virtual DbSet<sellalia_tmp_columna_d> sellalia_tmp_columna_d { get; set; }
        public virtual DbSet<sellalia_tmp_columna_u> sellalia_tmp_columna_u { get; set; }
        public virtual DbSet<sellalia_tmp_fechas> sellalia_tmp_fechas { get; set; }
        public virtual DbSet<sellalia_web_regs_tipo_3> sellalia_web_regs_tipo_3 { get; set; }
        public virtual DbSet<sellalia_web_regs_tipo_4> sellalia_web_regs_tipo_4 { get; set; }
        public virtual DbSet<sellalia_web_regs_tipo_4_historico> sellalia_web_regs_tipo_4_historico { get; set; }
        public virtual DbSet<vl_columna_d> vl_columna_d { get; set; }
        public virtual DbSet<vl_columna_u> vl_columna_u { get; set; }
        public virtual DbSet<JAB_ClientesConAccesoAOtrosClientes_InformeDev> JAB_ClientesConAccesoAOtrosClientes_InformeDev { get; set; }
        public virtual DbSet<View_valoresSellalia> View_valoresSellalia { get; set; }
        public virtual DbSet<View_listaGestionUsuarios> View_listaGestionUsuarios { get; set; }
        public virtual DbSet<View_GruporTitularidad> View_GruporTitularidad { get; set; }
    }
}
