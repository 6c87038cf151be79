/*
 * Flat data record: a relation id, an optional timestamp and client code, a NIF with name and
 * surname, and a second NIF, NifAccedido.
 */
using System;

namespace JaldeTro
{
    public class JAB_ClientesConAccesoAOtrosClientes_InformeDev
    {
        public System.Int64 id_relacion {get;set;}
        public Nullable<System.DateTime> timestamp {get;set;}
        public string nif {get;set;}
        public Nullable<long> codigo_cliente {get;set;}
        public string nombre {get;set;}
        public string apellidos {get;set;}
        public string NifAccedido {get;set;}
    }
}
