// Stand-in for Microsoft SQL Server and the turnero database. It speaks the part of TDS 7.4 that
// System.Data.SqlClient uses (prelogin, login, RPC calls of stored procedures) and runs each
// procedure from procedimientos/NAME.sql on PostgreSQL (see Procedimientos.cs).
using System.Data.SqlTypes;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NpgsqlTypes;

var puerto = int.Parse(Environment.GetEnvironmentVariable("SQLSERVER_PUERTO") ?? "1433");
var procedimientos = new Procedimientos(
    Environment.GetEnvironmentVariable("TURNERO_PG") ?? "Host=127.0.0.1;Username=turnero;Password=turnero;Database=turnero",
    Path.GetFullPath("procedimientos"));

var escucha = new TcpListener(IPAddress.Loopback, puerto);
escucha.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{puerto}");
while (true)
{
    var cliente = await escucha.AcceptTcpClientAsync();
    _ = Task.Run(() => new Sesion(cliente, procedimientos).Atender());
}

class Sesion(TcpClient cliente, Procedimientos procedimientos)
{
    static readonly byte[] Colacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Base = new DateTime(1900, 1, 1);
    readonly NetworkStream red = cliente.GetStream();

    public async Task Atender()
    {
        using (cliente)
        {
            try
            {
                while (true)
                {
                    var (tipo, datos) = await LeerMensaje();
                    if (tipo == 0x12) await Enviar(new byte[] { 0x01, 0x00, 0x06, 0x00, 0x01, 0xFF, 0x02 });
                    else if (tipo == 0x10) await Enviar(Login());
                    else if (tipo == 0x03) await Enviar(await Rpc(datos));
                    else if (tipo == 0x06) await Enviar(Respuesta(w => Done(w, 0xFD, 0x0020, 0)));
                }
            }
            catch (Exception e) when (e is EndOfStreamException or IOException) { }
        }
    }

    async Task<(byte, byte[])> LeerMensaje()
    {
        var mensaje = new MemoryStream();
        var cabecera = new byte[8];
        do
        {
            await red.ReadExactlyAsync(cabecera);
            var datos = new byte[(cabecera[2] << 8 | cabecera[3]) - 8];
            await red.ReadExactlyAsync(datos);
            mensaje.Write(datos);
        } while ((cabecera[1] & 0x01) == 0);
        return (cabecera[0], mensaje.ToArray());
    }

    async Task Enviar(byte[] datos)
    {
        byte id = 1;
        for (int inicio = 0; inicio == 0 || inicio < datos.Length; inicio += 4088)
        {
            var largo = Math.Min(4088, datos.Length - inicio);
            var paquete = new byte[8 + largo];
            paquete[0] = 0x04;
            paquete[1] = (byte)(inicio + largo >= datos.Length ? 0x01 : 0x00);
            paquete[2] = (byte)(paquete.Length >> 8);
            paquete[3] = (byte)paquete.Length;
            paquete[6] = id++;
            Array.Copy(datos, inicio, paquete, 8, largo);
            await red.WriteAsync(paquete);
        }
    }

    static byte[] Respuesta(Action<BinaryWriter> escribir)
    {
        var memoria = new MemoryStream();
        using (var w = new BinaryWriter(memoria)) escribir(w);
        return memoria.ToArray();
    }

    static void Done(BinaryWriter w, byte token, ushort estado, long filas)
    {
        w.Write(token);
        w.Write(estado);
        w.Write((ushort)0);
        w.Write(filas);
    }

    static void Texto(BinaryWriter w, string texto)
    {
        w.Write((byte)texto.Length);
        w.Write(Encoding.Unicode.GetBytes(texto));
    }

    /// <summary>
    /// Any login is answered with success without the credentials being read, unlike SQL Server,
    /// which checks them and refuses a bad login.
    /// </summary>
    static byte[] Login() => Respuesta(w =>
    {
        w.Write((byte)0xE3);
        w.Write((ushort)8);
        w.Write((byte)7);
        w.Write((byte)5);
        w.Write(Colacion);
        w.Write((byte)0);
        var programa = "SQL Server stand-in";
        w.Write((byte)0xAD);
        w.Write((ushort)(10 + programa.Length * 2));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        Texto(w, programa);
        w.Write(new byte[] { 16, 0, 0, 0 });
        Done(w, 0xFD, 0, 0);
    });

    async Task<byte[]> Rpc(byte[] datos)
    {
        var r = new BinaryReader(new MemoryStream(datos));
        r.BaseStream.Position = r.ReadInt32();
        var nombre = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16() * 2));
        r.ReadUInt16();
        var parametros = new List<Parametro>();
        while (r.BaseStream.Position < datos.Length)
        {
            var nombreParametro = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            var nulo = (r.ReadByte() & 0x02) != 0;
            // A parameter type that LeerValor cannot read throws here, outside the try below, so
            // the session ends and the connection closes with no error token, whereas SQL Server
            // reads every TDS parameter type.
            var (tipo, valor) = LeerValor(r);
            parametros.Add(new Parametro(nombreParametro, tipo, nulo ? null : valor));
        }
        try
        {
            var conjuntos = await procedimientos.Ejecutar(nombre, parametros);
            return Respuesta(w =>
            {
                foreach (var conjunto in conjuntos)
                {
                    EscribirConjunto(w, conjunto);
                    Done(w, 0xFF, 0x0011, conjunto.Filas.Count);
                }
                // No return-status token is written before the final done, unlike SQL Server,
                // which sends the procedure's return status after each RPC.
                Done(w, 0xFE, 0, 0);
            });
        }
        catch (Exception e)
        {
            Console.WriteLine($"{nombre}: {e.Message}");
            var desconocido = e is FileNotFoundException;
            var mensaje = desconocido ? $"Could not find stored procedure '{nombre}'." : (e as Npgsql.PostgresException)?.MessageText ?? e.Message;
            return Respuesta(w =>
            {
                w.Write((byte)0xAA);
                w.Write((ushort)(14 + 2 * (mensaje.Length + nombre.Length + Environment.MachineName.Length)));
                // Every failure other than a missing procedure file is sent as error 50000 with
                // the PostgreSQL message, where SQL Server sends the error's own number; the
                // reported line is always 1.
                w.Write(desconocido ? 2812 : 50000);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)mensaje.Length);
                w.Write(Encoding.Unicode.GetBytes(mensaje));
                Texto(w, Environment.MachineName);
                Texto(w, nombre);
                w.Write(1);
                Done(w, 0xFE, 0x0002, 0);
            });
        }
    }

    static (NpgsqlDbType, object?) LeerValor(BinaryReader r)
    {
        var tipo = r.ReadByte();
        switch (tipo)
        {
            case 0xE7:
                var maximo = r.ReadUInt16();
                r.ReadBytes(5);
                if (maximo == 0xFFFF) return (NpgsqlDbType.Text, LeerPlp(r));
                var largo = r.ReadUInt16();
                return (NpgsqlDbType.Text, largo == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(largo)));
            case 0x26:
                var ancho = r.ReadByte();
                var bytes = r.ReadBytes(r.ReadByte());
                long? entero = bytes.Length switch
                {
                    0 => null,
                    1 => bytes[0],
                    2 => BitConverter.ToInt16(bytes),
                    4 => BitConverter.ToInt32(bytes),
                    _ => BitConverter.ToInt64(bytes)
                };
                return ancho switch
                {
                    8 => (NpgsqlDbType.Bigint, entero),
                    4 => (NpgsqlDbType.Integer, (int?)entero),
                    _ => (NpgsqlDbType.Smallint, (short?)entero)
                };
            case 0x6A or 0x6C:
                r.ReadBytes(2);
                var escala = r.ReadByte();
                var numero = r.ReadBytes(r.ReadByte());
                if (numero.Length == 0) return (NpgsqlDbType.Numeric, null);
                var magnitud = new byte[17];
                Array.Copy(numero, 1, magnitud, 0, numero.Length - 1);
                return (NpgsqlDbType.Numeric, new decimal(BitConverter.ToInt32(magnitud, 0), BitConverter.ToInt32(magnitud, 4),
                    BitConverter.ToInt32(magnitud, 8), numero[0] == 0, escala));
            case 0x6F:
                r.ReadByte();
                var fecha = r.ReadBytes(r.ReadByte());
                return (NpgsqlDbType.Timestamp, fecha.Length == 0 ? null
                    : Base.AddDays(BitConverter.ToInt32(fecha, 0)).AddMilliseconds(BitConverter.ToUInt32(fecha, 4) * 10 / 3.0));
            default:
                throw new NotSupportedException($"TDS type 0x{tipo:X2}");
        }
    }

    static string? LeerPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var texto = new MemoryStream();
        for (int largo; (largo = r.ReadInt32()) != 0;) texto.Write(r.ReadBytes(largo));
        return Encoding.Unicode.GetString(texto.ToArray());
    }

    static void EscribirConjunto(BinaryWriter w, Conjunto conjunto)
    {
        var columnas = conjunto.Nombres.Count;
        // Column types other than the integers, decimal, DateTime and bool are all sent as
        // strings, and decimal columns as precision 38 with the largest scale among their values
        // (0 when there are no rows), where SQL Server describes each column by its declared type.
        var tipos = conjunto.Tipos.Select(t => t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(decimal)
            || t == typeof(DateTime) || t == typeof(bool) ? t : typeof(string)).ToArray();
        var escalas = Enumerable.Range(0, columnas).Select(i => conjunto.Filas
            .Select(f => f[i] is decimal d ? (byte)((decimal.GetBits(d)[3] >> 16) & 0xFF) : (byte)0).DefaultIfEmpty().Max()).ToArray();
        w.Write((byte)0x81);
        w.Write((ushort)columnas);
        for (int i = 0; i < columnas; i++)
        {
            w.Write(0);
            w.Write((ushort)0x0001);
            var t = tipos[i];
            if (t == typeof(string)) { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Colacion); }
            else if (t == typeof(decimal)) { w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write(escalas[i]); }
            else if (t == typeof(DateTime)) { w.Write((byte)0x6F); w.Write((byte)8); }
            else if (t == typeof(bool)) { w.Write((byte)0x68); w.Write((byte)1); }
            else { w.Write((byte)0x26); w.Write((byte)Ancho(t)); }
            Texto(w, conjunto.Nombres[i]);
        }
        foreach (var fila in conjunto.Filas)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columnas; i++)
            {
                var valor = fila[i];
                var t = tipos[i];
                if (valor == null) { if (t == typeof(string)) w.Write((ushort)0xFFFF); else w.Write((byte)0); }
                else if (t == typeof(string))
                {
                    var texto = Encoding.Unicode.GetBytes(Convert.ToString(valor, CultureInfo.InvariantCulture)!);
                    w.Write((ushort)texto.Length);
                    w.Write(texto);
                }
                else if (valor is decimal d)
                {
                    var numero = SqlDecimal.ConvertToPrecScale(new SqlDecimal(d), 38, escalas[i]);
                    w.Write((byte)17);
                    w.Write((byte)(numero.IsPositive ? 1 : 0));
                    foreach (var parte in numero.Data) w.Write(parte);
                }
                else if (valor is DateTime fecha)
                {
                    w.Write((byte)8);
                    w.Write((fecha.Date - Base).Days);
                    w.Write((uint)Math.Round(fecha.TimeOfDay.TotalMilliseconds * 0.3));
                }
                else if (valor is bool b) { w.Write((byte)1); w.Write(b); }
                else if (t == typeof(short)) { w.Write((byte)2); w.Write((short)valor); }
                else if (t == typeof(int)) { w.Write((byte)4); w.Write((int)valor); }
                else { w.Write((byte)8); w.Write((long)valor); }
            }
        }
    }

    static int Ancho(Type t) => t == typeof(short) ? 2 : t == typeof(int) ? 4 : 8;
}
