/*
 * A plain data record with no logic. Every member is a get/set property, and nothing is validated,
 * derived or defaulted beyond the type's own default.
 */
namespace JaldeTro
{
    using System;
    
    public class cl_clientes
    {
        /// <summary>
        /// Only id_cliente and time_stamp are non-nullable value types. Every other numeric, date
        /// and byte member is Nullable, so it may be null.
        /// </summary>
        public int id_cliente { get; set; }
        public System.DateTime time_stamp { get; set; }
        public string lst_codigos_titularidad { get; set; }
        public string nombre { get; set; }
        public string apellidos { get; set; }
        public string nif { get; set; }
        public Nullable<System.DateTime> fecha_nacimiento { get; set; }
        public string telefono_1 { get; set; }
        public string telefono_2 { get; set; }
        public string email { get; set; }
        /// <summary>
        /// saldo and saldo_fecha_ultimo_saldo are nullable separately, so either can be set without
        /// the other.
        /// </summary>
        public Nullable<double> saldo { get; set; }
        public Nullable<System.DateTime> saldo_fecha_ultimo_saldo { get; set; }
        public Nullable<int> id_tipo_cliente { get; set; }
        /// <summary>
        /// Each dir_com_ address holds both a nullable id_tipo_via and a string codigo_tipo_via,
        /// and nothing here keeps the two consistent.
        /// </summary>
        public Nullable<int> dir_com_id_tipo_via { get; set; }
        public string dir_com_codigo_tipo_via { get; set; }
        public string dir_com_siglas_domicilio { get; set; }
        public string dir_com_domicilio { get; set; }
        public string dir_com_num_casa { get; set; }
        public string dir_com_piso_letra { get; set; }
        public string dir_com_codigo_provincia { get; set; }
        public string dir_com_cp { get; set; }
        public string dir_com_poblacion { get; set; }
        public string dir_com_nacion { get; set; }
        /// <summary>
        /// These are the same ten fields as the dir_com_ group. They are stored independently, with
        /// no copying between the two groups.
        /// </summary>
        public Nullable<int> dir_fiscal_id_tipo_via { get; set; }
        public string dir_fiscal_codigo_tipo_via { get; set; }
        public string dir_fiscal_siglas_domicilio { get; set; }
        public string dir_fiscal_domicilio { get; set; }
        public string dir_fiscal_num_casa { get; set; }
        public string dir_fiscal_piso_letra { get; set; }
        public string dir_fiscal_codigo_provincia { get; set; }
        public string dir_fiscal_cp { get; set; }
        public string dir_fiscal_poblacion { get; set; }
        public string dir_fiscal_nacion { get; set; }
        public Nullable<int> id_comercial { get; set; }
        public Nullable<int> num_dias_para_alerta { get; set; }
        /// <summary>
        /// This is a nullable byte, not a bool, so it accepts null or any value from 0 to 255.
        /// </summary>
        public Nullable<byte> esta_alarma_activada { get; set; }
        public string codigo_comercializador { get; set; }
        public string txt_cotitulares { get; set; }
    }
}
