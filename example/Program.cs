using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using JaldeTro;

namespace Ejemplo
{
    /// <summary>
    /// Hace la parte del servidor: carga el fichero BNP más reciente del FTP si no está ya aquí,
    /// da de alta la titularidad de un titular de ese fichero, le concede su grupo y muestra
    /// lo que la página "Mi cartera" enseña a ese NIF.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");

            var ftp = new GestionFicheroFTP();
            string fichero = ftp.ListadoFicheros().First().NombreFichero;
            if (!ftp.FicheroExisteEnNuestroServidor(fichero))
                ftp.ProcesoCompleto(fichero);
            Console.WriteLine("Fichero: " + fichero);

            // Titularidad 1: la cuenta C001 del fondo X, de ANA GARCIA LOPEZ y LUIS PEREZ MARTIN.
            GestionAltaParticipantes.setDatosParticipante(new excel_codigos_titularidad
            {
                CODIGO_CLIENTE = 1, codigo_cuenta_x = "C001",
                C1NOMBRE = "ANA", C1APELLIDOS = "GARCIA LOPEZ", C1DNINIF = "12345678Z",
                C2NOMBRE = "LUIS", C2APELLIDOS = "PEREZ MARTIN", C2DNINIF = "87654321X"
            });
            GestionGruposTitularidad.setGruposTitularidadCajaGruposConcedePermiso("12345678Z", new[] { "1" });

            // Mi cartera de 12345678Z
            var grupos = GestionMiCartera.getGruposTitularidad("12345678Z").Select(g => g.codigo_cliente).ToList();
            var cuentas = GestionMiCartera.getCuentasClientes(grupos)
                .SelectMany(c => new[] { c.codigo_cuenta_x, c.codigo_cuenta_y, c.codigo_cuenta_bruselas, c.codigo_cuenta_income })
                .Where(c => !string.IsNullOrEmpty(c)).ToList();
            Console.WriteLine("Datos a " + GestionMiCartera.fecha());
            foreach (var p in GestionMiCartera.getDatosCuentas(cuentas))
                Console.WriteLine("Posición cuenta " + p.codigo_cuenta + " fondo " + p.codigo_fondo + ": " + p.saldo_actual
                    + " participaciones a " + p.valor_liquidativo + " = " + p.total_valoracion);
            foreach (var m in GestionMiCartera.getDatosCuentasTipo3(cuentas))
                Console.WriteLine("Movimiento cuenta " + m.codigo_cuenta + " " + m.fecha_operacion.Value.ToShortDateString() + " "
                    + m.tipo_operacion + ": " + m.participaciones + " participaciones, " + m.efectivo);
        }
    }
}
