// SUSTITUTO DE SQL SERVER (no es SQL Server): un pequeño servidor TDS en 127.0.0.1 para las
// pruebas y ejecuciones de JaldeTro. Atiende lo que envían System.Data.SqlClient de Mono y el
// proveedor SqlServer de EF6 (PRELOGIN sin cifrado, LOGIN7, lotes SQL, RPC sp_executesql y
// peticiones del gestor de transacciones), traduce cada sentencia T-SQL a MariaDB y la ejecuta
// en un servidor MariaDB real con MySqlConnector, una conexión MariaDB por cada conexión cliente.
// Todas las respuestas salen de MariaDB.
// Uso: dotnet run -- PUERTO "cadena de conexión de MariaDB"
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

var escucha = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
escucha.Start();
Console.WriteLine("Sustituto de SQL Server en 127.0.0.1:" + args[0]);
while (true)
{
    var cliente = await escucha.AcceptTcpClientAsync();
    _ = Task.Run(() => new Sesion(cliente, args[1]).Atender());
}

/// <summary>Una conexión cliente: lee mensajes TDS y responde con lo que devuelve MariaDB.</summary>
class Sesion
{
    readonly TcpClient cliente;
    readonly Stream red;
    readonly MySqlConnection maria;
    long transaccion;

    public Sesion(TcpClient cliente, string cadenaMaria)
    {
        this.cliente = cliente;
        red = cliente.GetStream();
        maria = new MySqlConnection(cadenaMaria);
    }

    public void Atender()
    {
        using (cliente)
        using (maria)
        {
            try
            {
                byte[] datos;
                while ((datos = LeerMensaje(out byte tipo)) != null)
                {
                    // Message types other than these five get no reply, so an attention message
                    // (0x06) sent to cancel a query is never acknowledged with the DONE token that
                    // SQL Server returns.
                    switch (tipo)
                    {
                        case 0x12: Enviar(PreLogin()); break;
                        // The LOGIN7 body is never read, so the client's user, password and
                        // database go unchecked. SQL Server rejects a failed login, while here the
                        // MariaDB connection string alone decides.
                        case 0x10: maria.Open(); Enviar(Login()); break;
                        case 0x01: Enviar(Ejecutar(Encoding.Unicode.GetString(datos, Cabeceras(datos), datos.Length - Cabeceras(datos)), new List<MySqlParameter>(), false)); break;
                        case 0x03: Enviar(Rpc(datos)); break;
                        case 0x0E: Enviar(Transaccion(datos)); break;
                    }
                }
            }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }
    }

    byte[] LeerMensaje(out byte tipo)
    {
        var mensaje = new MemoryStream();
        tipo = 0;
        byte[] cabecera = new byte[8];
        do
        {
            if (!Leer(cabecera)) return null;
            byte[] cuerpo = new byte[(cabecera[2] << 8 | cabecera[3]) - 8];
            if (!Leer(cuerpo)) return null;
            tipo = cabecera[0];
            mensaje.Write(cuerpo);
        } while ((cabecera[1] & 0x01) == 0);
        return mensaje.ToArray();
    }

    bool Leer(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = red.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    void Enviar(Tokens t)
    {
        byte[] datos = t.Bytes();
        int p = 0;
        do
        {
            int n = Math.Min(4088, datos.Length - p);
            bool ultimo = p + n == datos.Length;
            red.Write(new byte[] { 0x04, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 1, 0 });
            red.Write(datos, p, n);
            p += n;
        } while (p < datos.Length);
    }

    static Tokens PreLogin()
    {
        // VERSION, ENCRYPTION (2: no se admite), INSTOPT, THREADID, MARS; y fin.
        var t = new Tokens();
        t.W.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 4, 4, 0, 38, 0, 1, 0xFF });
        t.W.Write(new byte[] { 11, 0, 0x0C, 0x38, 0, 0, 2, 0, 0, 0, 0, 0, 0 });
        return t;
    }

    Tokens Login()
    {
        var t = new Tokens();
        t.EnvChange(1, Tokens.BVarchar(maria.Database), Tokens.BVarchar("master"));
        t.EnvChange(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
        var ack = new MemoryStream();
        ack.Write(new byte[] { 1, 0x74, 0, 0, 4 });
        ack.Write(Tokens.BVarchar("Microsoft SQL Server"));
        ack.Write(new byte[] { 11, 0, 0x0C, 0x38 });
        t.W.Write((byte)0xAD); t.W.Write((ushort)ack.Length); t.W.Write(ack.ToArray());
        return t.Done(0xFD, 0, 0, 0);
    }

    /// <summary>Longitud de ALL_HEADERS al principio de un lote, RPC o petición de transacción.</summary>
    static int Cabeceras(byte[] d) => BitConverter.ToInt32(d, 0);

    Tokens Transaccion(byte[] d)
    {
        int p = Cabeceras(d);
        ushort peticion = BitConverter.ToUInt16(d, p);
        var t = new Tokens();
        byte[] vacio = { 0 };
        try
        {
            // Request types other than begin, commit and rollback, such as a save point, get a
            // success reply and do nothing, whereas SQL Server acts on them.
            if (peticion == 5)
            {
                Sql("START TRANSACTION");
                transaccion = Environment.TickCount64 | 1;
                t.EnvChange(8, Tokens.Descriptor(transaccion), vacio);
            }
            else if (peticion == 7 || peticion == 8)
            {
                Sql(peticion == 7 ? "COMMIT" : "ROLLBACK");
                t.EnvChange((byte)(peticion == 7 ? 9 : 10), vacio, Tokens.Descriptor(transaccion));
                transaccion = 0;
            }
            return t.Done(0xFD, 0, 0, 0);
        }
        catch (MySqlException e) { return t.Error(e.Message).Done(0xFD, 0x02, 0, 0); }
    }

    void Sql(string sql)
    {
        using var c = new MySqlCommand(sql, maria);
        c.ExecuteNonQuery();
    }

    /// <summary>RPC: sólo sp_executesql (texto, declaraciones y parámetros con nombre).</summary>
    Tokens Rpc(byte[] d)
    {
        int p = Cabeceras(d);
        ushort nombre = BitConverter.ToUInt16(d, p); p += 2;
        if (nombre != 0xFFFF)
        {
            string proc = Encoding.Unicode.GetString(d, p, nombre * 2);
            return new Tokens().Error("Procedimiento no admitido: " + proc).Done(0xFE, 0x02, 0, 0);
        }
        // The ProcID is skipped without being checked, so any procedure sent by number runs as
        // sp_executesql, whereas SQL Server runs the procedure that the number names.
        p += 4; // ProcID y OptionFlags
        string sql = null;
        var parametros = new List<MySqlParameter>();
        for (int i = 0; p < d.Length; i++)
        {
            string nom = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
            p += 1 + d[p] * 2 + 1;
            object valor = Valores.Leer(d, ref p);
            // The declaration string (i == 1) is dropped, so parameter types come only from the
            // TDS values as read. SQL Server checks the parameters against those declarations.
            if (i == 0) sql = (string)valor;
            else if (i > 1) parametros.Add(new MySqlParameter(nom, valor));
        }
        return Ejecutar(sql, parametros, true);
    }

    /// <summary>Ejecuta el T-SQL traducido y devuelve sus resultados como tokens TDS.</summary>
    Tokens Ejecutar(string tsql, List<MySqlParameter> parametros, bool rpc)
    {
        var t = new Tokens();
        byte done = (byte)(rpc ? 0xFF : 0xFD);
        ushort estado = 0;
        // Lines that read GO split the text into separate statements. SQL Server itself rejects GO
        // as a syntax error, because only client tools split on it.
        foreach (string lote in Regex.Split(tsql, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            if (lote.Trim().Length == 0) continue;
            string sql = TSql.Traducir(lote);
            try
            {
                using var c = new MySqlCommand(sql, maria);
                c.Parameters.AddRange(parametros.ToArray());
                using (var r = c.ExecuteReader())
                {
                    do
                    {
                        if (r.FieldCount == 0) continue;
                        char[] tipos = t.Columnas(r);
                        long filas = 0;
                        for (; r.Read(); filas++) t.Fila(r, tipos);
                        t.Done(done, 0x11, 0xC1, filas);
                    } while (r.NextResult());
                    r.Close();
                    if (r.RecordsAffected >= 0) t.Done(done, 0x11, 0, r.RecordsAffected);
                }
                c.Parameters.Clear();
            }
            catch (MySqlException e)
            {
                t.Error(e.Message + " [" + sql + "]");
                estado = 0x02;
                break;
            }
        }
        if (rpc)
        {
            t.W.Write((byte)0x79); t.W.Write(0);
            return t.Done(0xFE, estado, 0, 0);
        }
        return t.Done(0xFD, estado, 0, 0);
    }
}

/// <summary>Traducción de T-SQL a MariaDB.</summary>
static class TSql
{
    static readonly RegexOptions I = RegexOptions.IgnoreCase;

    public static string Traducir(string tsql)
    {
        // Los literales de cadena se apartan para no tocarlos.
        var literales = new List<string>();
        string s = Regex.Replace(tsql, @"N?'(?:[^']|'')*'", m => { literales.Add(m.Value); return "\u0001" + (literales.Count - 1) + "\u0001"; });

        s = Regex.Replace(s, @"\[([^\]]+)\]", "`$1`");
        s = Regex.Replace(s, @"`?\bdbo`?\.", "", I);
        s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW()", I);
        s = Regex.Replace(s, @"\bscope_identity\s*\(\s*\)", "LAST_INSERT_ID()", I);
        s = Regex.Replace(s, @"@@ROWCOUNT\b", "ROW_COUNT()", I);
        s = Regex.Replace(s, @"\bAS\s+(bigint|bit|int)\s*\)", "AS SIGNED)", I);
        s = Regex.Replace(s, @"\bCHARINDEX\s*\(", "LOCATE(", I);
        s = Regex.Replace(s, @"\bDELETE\s+(?!FROM\b)", "DELETE FROM ", I);
        if (Regex.IsMatch(s, @"\bCREATE\s+TABLE\b", I))
        {
            s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "AUTO_INCREMENT", I);
            s = Regex.Replace(s, @"\bFLOAT\b", "DOUBLE", I);
            s = Regex.Replace(s, @"\bTINYINT\b", "TINYINT UNSIGNED", I);
            s = Regex.Replace(s, @"\bBIT\b", "TINYINT(1)", I);
            s = Regex.Replace(s, @"\bNVARCHAR\s*\(\s*MAX\s*\)", "LONGTEXT", I);
        }
        s = Top(s);
        s = SepararInsertSelect(s);

        return Regex.Replace(s, "\u0001(\\d+)\u0001", m => literales[int.Parse(m.Groups[1].Value)]);
    }

    /// <summary>SELECT TOP (n) ... pasa a ... LIMIT n al final de su consulta.</summary>
    static string Top(string s)
    {
        Match m;
        // Only a numeric literal count is matched, so a form such as TOP (@n) reaches MariaDB
        // unchanged.
        while ((m = Regex.Match(s, @"\bSELECT\s+(DISTINCT\s+)?(TOP\s*\(?\s*(\d+)\s*\)?\s*)", I)).Success)
        {
            s = s.Remove(m.Groups[2].Index, m.Groups[2].Length);
            int fin = FinDeConsulta(s, m.Groups[2].Index);
            s = s.Insert(fin, " LIMIT " + m.Groups[3].Value);
        }
        return s;
    }

    /// <summary>Posición donde acaba la consulta que empieza en desde: su paréntesis de cierre, un ';' o el final.</summary>
    static int FinDeConsulta(string s, int desde)
    {
        int nivel = 0;
        for (int i = desde; i < s.Length; i++)
        {
            if (s[i] == '(') nivel++;
            else if (s[i] == ')' && nivel-- == 0) return i;
            else if (s[i] == ';' && nivel == 0) return i;
        }
        return s.Length;
    }

    /// <summary>INSERT ... VALUES (...) SELECT ... (EF) son dos sentencias: se separan con ';'.</summary>
    static string SepararInsertSelect(string s)
    {
        var m = Regex.Match(s, @"\bVALUES\s*\(", I);
        if (!m.Success) return s;
        int fin = FinDeConsulta(s, m.Index + m.Length);
        var sel = Regex.Match(s.Substring(fin + 1), @"^\s*SELECT\b", I);
        return sel.Success ? s.Insert(fin + 1, ";") : s;
    }
}

/// <summary>Valores de los parámetros RPC (TYPE_INFO y su dato).</summary>
static class Valores
{
    public static object Leer(byte[] d, ref int p)
    {
        byte tipo = d[p++];
        switch (tipo)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
            {
                p++; // longitud máxima
                int n = d[p++];
                int i = p;
                p += n;
                if (n == 0) return DBNull.Value;
                if (tipo == 0x68) return d[i] != 0;
                if (tipo == 0x6D) return BitConverter.ToDouble(d, i);
                if (tipo == 0x6F) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, i)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, i + 4) * 10 / 3.0));
                return n == 4 ? BitConverter.ToInt32(d, i) : (object)BitConverter.ToInt64(d, i);
            }
            case 0x2A:
            {
                int escala = d[p++];
                int n = d[p++];
                int i = p;
                p += n;
                if (n == 0) return DBNull.Value;
                long tiempo = 0;
                for (int k = n - 4; k >= 0; k--) tiempo = tiempo << 8 | d[i + k];
                int dias = d[i + n - 3] | d[i + n - 2] << 8 | d[i + n - 1] << 16;
                return new DateTime(1, 1, 1).AddDays(dias).AddTicks(tiempo * (long)Math.Pow(10, 7 - escala));
            }
            case 0xE7:
            {
                ushort max = BitConverter.ToUInt16(d, p);
                p += 7; // longitud máxima y collation
                if (max == 0xFFFF) return Plp(d, ref p);
                int n = BitConverter.ToUInt16(d, p);
                p += 2;
                if (n == 0xFFFF) return DBNull.Value;
                p += n;
                return Encoding.Unicode.GetString(d, p - n, n);
            }
        }
        throw new NotSupportedException("Tipo de parámetro TDS no admitido: 0x" + tipo.ToString("X2"));
    }

    static object Plp(byte[] d, ref int p)
    {
        ulong total = BitConverter.ToUInt64(d, p);
        p += 8;
        if (total == ulong.MaxValue) return DBNull.Value;
        var datos = new MemoryStream();
        for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += n)
        {
            p += 4;
            datos.Write(d, p, n);
        }
        p += 4;
        return Encoding.Unicode.GetString(datos.ToArray());
    }
}

/// <summary>Flujo de tokens TDS de una respuesta.</summary>
class Tokens
{
    readonly MemoryStream datos = new MemoryStream();
    public readonly BinaryWriter W;

    public Tokens() { W = new BinaryWriter(datos, Encoding.Unicode); }

    public byte[] Bytes() => datos.ToArray();

    public static byte[] BVarchar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

    public static byte[] Descriptor(long id) => new byte[] { 8 }.Concat(BitConverter.GetBytes(id)).ToArray();

    public void EnvChange(byte tipo, byte[] nuevo, byte[] viejo)
    {
        W.Write((byte)0xE3);
        W.Write((ushort)(1 + nuevo.Length + viejo.Length));
        W.Write(tipo); W.Write(nuevo); W.Write(viejo);
    }

    public Tokens Done(byte token, ushort estado, ushort comando, long filas)
    {
        W.Write(token); W.Write(estado); W.Write(comando); W.Write(filas);
        return this;
    }

    public Tokens Error(string mensaje)
    {
        var e = new MemoryStream();
        var w = new BinaryWriter(e, Encoding.Unicode);
        // Every error goes out as number 50000, state 1 and severity 16, whatever MariaDB
        // reported. SQL Server sends the number and severity of the actual error.
        w.Write(50000); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)mensaje.Length); w.Write(Encoding.Unicode.GetBytes(mensaje));
        w.Write(BVarchar("sellalia")); w.Write((byte)0); w.Write(1);
        W.Write((byte)0xAA); W.Write((ushort)e.Length); W.Write(e.ToArray());
        return this;
    }

    /// <summary>COLMETADATA con el tipo de SQL Server de cada columna: b bit, i int, l bigint, f float, d datetime, s nvarchar(max).</summary>
    public char[] Columnas(MySqlDataReader r)
    {
        var tipos = new char[r.FieldCount];
        W.Write((byte)0x81); W.Write((ushort)r.FieldCount);
        for (int i = 0; i < r.FieldCount; i++)
        {
            Type t = r.GetFieldType(i);
            // Decimal columns are sent as float, so they lose the precision that SQL Server's
            // decimal type would keep. Every type not listed here, binary included, goes out as
            // nvarchar(max).
            tipos[i] = t == typeof(bool) ? 'b'
                : t == typeof(int) || t == typeof(short) || t == typeof(sbyte) || t == typeof(byte) || t == typeof(ushort) ? 'i'
                : t == typeof(long) || t == typeof(uint) || t == typeof(ulong) ? 'l'
                : t == typeof(double) || t == typeof(float) || t == typeof(decimal) ? 'f'
                : t == typeof(DateTime) ? 'd' : 's';
            W.Write(0); W.Write((ushort)1);
            switch (tipos[i])
            {
                case 'b': W.Write(new byte[] { 0x68, 1 }); break;
                case 'i': W.Write(new byte[] { 0x26, 4 }); break;
                case 'l': W.Write(new byte[] { 0x26, 8 }); break;
                case 'f': W.Write(new byte[] { 0x6D, 8 }); break;
                case 'd': W.Write(new byte[] { 0x6F, 8 }); break;
                default: W.Write(new byte[] { 0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
            }
            W.Write(BVarchar(r.GetName(i)));
        }
        return tipos;
    }

    public void Fila(MySqlDataReader r, char[] tipos)
    {
        W.Write((byte)0xD1);
        for (int i = 0; i < tipos.Length; i++)
        {
            object v = r.IsDBNull(i) ? null : r.GetValue(i);
            if (tipos[i] == 's')
            {
                if (v == null) { W.Write(ulong.MaxValue); continue; }
                byte[] b = Encoding.Unicode.GetBytes(v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                W.Write((ulong)b.Length);
                if (b.Length > 0) { W.Write(b.Length); W.Write(b); }
                W.Write(0);
                continue;
            }
            if (v == null) { W.Write((byte)0); continue; }
            switch (tipos[i])
            {
                case 'b': W.Write((byte)1); W.Write((byte)((bool)v ? 1 : 0)); break;
                case 'i': W.Write((byte)4); W.Write(Convert.ToInt32(v)); break;
                case 'l': W.Write((byte)8); W.Write(Convert.ToInt64(v)); break;
                case 'f': W.Write((byte)8); W.Write(Convert.ToDouble(v)); break;
                case 'd':
                    var f = (DateTime)v;
                    W.Write((byte)8);
                    W.Write((f.Date - new DateTime(1900, 1, 1)).Days);
                    W.Write((uint)Math.Round(f.TimeOfDay.TotalMilliseconds * 3 / 10));
                    break;
            }
        }
    }
}
