// Stands for one client connection to SQL Server: PRELOGIN, LOGIN7, SQL batches, RPCs
// (sp_executesql and procedures by name), transaction-manager requests and attention, answered
// in TDS 7.4. The work runs on one MariaDB connection per client, opened with the login's user,
// password and database.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn
{
    class Parametro
    {
        public string Nombre;
        public object Valor;
        public TdsType Tipo;
        public bool Salida;
    }

    class TdsSession
    {
        readonly TcpClient cliente;
        readonly NetworkStream red;
        readonly int puertoMariaDb;
        int tamanoPaquete = 4096;
        MySqlConnection db;
        long transaccion;
        int ultimoDone = -1;
        static readonly bool traza = Environment.GetEnvironmentVariable("CFDI_STANDIN_TRACE") == "1";
        readonly Dictionary<string, List<string[]>> procedimientos = new Dictionary<string, List<string[]>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> esquemas = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public TdsSession(TcpClient cliente, int puertoMariaDb)
        {
            this.cliente = cliente;
            red = cliente.GetStream();
            this.puertoMariaDb = puertoMariaDb;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    int tipo, estado;
                    byte[] mensaje = Leer(out tipo, out estado);
                    if (mensaje == null) break;
                    TdsWriter w = new TdsWriter();
                    ultimoDone = -1;
                    // Both reset flags roll back an open transaction only when 0x08 is set, and
                    // they reset the isolation level; unlike SQL Server, other session state such
                    // as temporary tables, SET options and variables is kept.
                    if ((estado & 0x18) != 0 && db != null) Restablecer((estado & 0x08) != 0);
                    switch (tipo)
                    {
                        case 0x12: Prelogin(w); break;
                        case 0x10: if (!Login(mensaje, w)) { Enviar(w); return; } break;
                        case 0x01: Lote(mensaje, w); break;
                        case 0x03: Rpc(mensaje, w); break;
                        case 0x0E: Transaccion(mensaje, w); break;
                        // Attention gets a DONE with the attention-acknowledge bit but cancels
                        // nothing, since each request has already been answered before the next
                        // message is read.
                        case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                        default: w.Error(50000, 16, "Unsupported TDS message 0x" + tipo.ToString("X2")); w.Done(0xFD, 0x02, 0, 0); break;
                    }
                    Enviar(w);
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                if (db != null) db.Dispose();
                cliente.Close();
            }
        }

        byte[] Leer(out int tipo, out int estado)
        {
            MemoryStream ms = new MemoryStream();
            byte[] cabecera = new byte[8];
            tipo = estado = 0;
            bool primero = true;
            while (true)
            {
                if (!Completo(cabecera, 8)) return null;
                if (primero) { tipo = cabecera[0]; estado = cabecera[1]; primero = false; }
                int largo = (cabecera[2] << 8 | cabecera[3]) - 8;
                byte[] datos = new byte[largo];
                if (!Completo(datos, largo)) return null;
                ms.Write(datos, 0, largo);
                if ((cabecera[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        bool Completo(byte[] b, int n)
        {
            for (int i = 0; i < n;)
            {
                int r = red.Read(b, i, n - i);
                if (r <= 0) return false;
                i += r;
            }
            return true;
        }

        void Enviar(TdsWriter w)
        {
            byte[] datos = w.ToArray();
            if (ultimoDone >= 0) datos[ultimoDone + 1] &= 0xFE;   // the last DONE of a batch ends it
            int bloque = tamanoPaquete - 8, id = 1;
            for (int i = 0; i == 0 || i < datos.Length; i += bloque)
            {
                int n = Math.Min(bloque, datos.Length - i);
                byte[] paquete = new byte[n + 8];
                paquete[0] = 0x04;
                paquete[1] = (byte)(i + n >= datos.Length ? 1 : 0);
                paquete[2] = (byte)((n + 8) >> 8); paquete[3] = (byte)(n + 8);
                paquete[6] = (byte)id++;
                Buffer.BlockCopy(datos, i, paquete, 8, n);
                red.Write(paquete, 0, paquete.Length);
            }
        }

        void Prelogin(TdsWriter w)
        {
            // VERSION 10.50.1600, ENCRYPTION NOT_SUP (OFF would make the client start TLS), INSTOPT, THREADID, MARS off.
            byte[][] opciones = { new byte[] { 0x0A, 0x32, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int desplazamiento = opciones.Length * 5 + 1;
            for (int i = 0; i < opciones.Length; i++)
            {
                w.Byte(i); w.Byte(desplazamiento >> 8); w.Byte(desplazamiento); w.Byte(0); w.Byte(opciones[i].Length);
                desplazamiento += opciones[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] o in opciones) w.Bytes(o);
        }

        bool Login(byte[] m, TdsWriter w)
        {
            tamanoPaquete = BitConverter.ToInt32(m, 8);
            Func<int, string> campo = o => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, o), BitConverter.ToUInt16(m, o + 2) * 2);
            byte[] clave = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0; i < clave.Length; i++)
            {
                int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
                clave[i] = (byte)((b << 4 | b >> 4) & 0xFF);
            }
            string baseDatos = campo(68);
            try
            {
                db = new MySqlConnection(new MySqlConnectionStringBuilder
                {
                    Server = "127.0.0.1", Port = (uint)puertoMariaDb, UserID = campo(40), Password = Encoding.Unicode.GetString(clave),
                    Database = baseDatos, AllowUserVariables = true, UseAffectedRows = false, Pooling = false,
                    GuidFormat = MySqlGuidFormat.None, ConvertZeroDateTime = true, DefaultCommandTimeout = 0, CharacterSet = "utf8mb4"
                }.ConnectionString);
                db.Open();
                Comando("SET SESSION sql_mode = CONCAT(@@sql_mode, ',ANSI_QUOTES,PIPES_AS_CONCAT'); SET SESSION TRANSACTION ISOLATION LEVEL READ COMMITTED").ExecuteNonQuery();
            }
            catch (MySqlException e)
            {
                w.Error(e.Number == 1049 ? 4060 : 18456, 14, "Login failed: " + e.Message);
                w.Done(0xFD, 0x02, 0, 0);
                return false;
            }
            w.EnvChange(1, TdsWriter.BVar(baseDatos), TdsWriter.BVar("master"));
            w.EnvChange(7, TdsWriter.BVarBytes(TdsType.Latin1General), new byte[] { 0 });
            w.EnvChange(2, TdsWriter.BVar("us_english"), new byte[] { 0 });
            w.EnvChange(4, TdsWriter.BVar(tamanoPaquete.ToString()), TdsWriter.BVar("4096"));
            TdsWriter ack = new TdsWriter();
            // The LOGINACK always reports TDS 7.4 and version 10.50.1600, whatever the client
            // asked for, while SQL Server answers with the TDS version it agreed to and its own
            // build.
            ack.Byte(1); ack.Bytes(new byte[] { 0x74, 0, 0, 0x04 }); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 0x0A, 0x32, 0x06, 0x40 });
            w.Byte(0xAD); w.UShort(ack.Length); w.Bytes(ack.ToArray());
            w.Done(0xFD, 0, 0, 0);
            return true;
        }

        /// <summary>A pooled connection reused by the client: rolls back what the last user left open.</summary>
        void Restablecer(bool conTransaccion)
        {
            if (conTransaccion && transaccion != 0) { Comando("ROLLBACK").ExecuteNonQuery(); transaccion = 0; }
            Comando("SET SESSION TRANSACTION ISOLATION LEVEL READ COMMITTED").ExecuteNonQuery();
        }

        void Lote(byte[] m, TdsWriter w)
        {
            TdsReader r = new TdsReader(m, 0);
            r.SkipAllHeaders();
            string sql = Encoding.Unicode.GetString(m, r.Pos, m.Length - r.Pos);
            if (!Ejecutar(sql, new List<Parametro>(), w, false)) w.Done(0xFD, 0x02, 0, 0);
            else if (ultimoDone < 0) w.Done(0xFD, 0, 0, 0);
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            TdsReader r = new TdsReader(m, 0);
            r.SkipAllHeaders();
            while (!r.Fin)
            {
                ushort largo = r.UShort();
                // Of the procedure IDs, only 10 (sp_executesql) is recognised; any other ID
                // becomes the name "?", whereas SQL Server runs the matching system procedure,
                // such as the cursor ones.
                string nombre = largo == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Unicode(largo);
                r.UShort();
                List<Parametro> ps = new List<Parametro>();
                while (!r.Fin && r.Peek() != 0x80 && r.Peek() != 0xFF)
                {
                    Parametro p = new Parametro { Nombre = r.BVarChar() };
                    p.Salida = (r.Byte() & 1) != 0;
                    p.Tipo = r.TypeInfo();
                    p.Valor = r.Value(p.Tipo);
                    ps.Add(p);
                }
                bool ok;
                if (nombre.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    ok = Ejecutar((string)ps[0].Valor, ps.GetRange(ps.Count > 1 ? 2 : 1, Math.Max(0, ps.Count - 2)), w, true);
                else
                {
                    StringBuilder exec = new StringBuilder("EXEC " + nombre);
                    for (int i = 0; i < ps.Count; i++) exec.Append(i == 0 ? " " : ", ").Append(ps[i].Nombre + " = " + ps[i].Nombre + (ps[i].Salida ? " OUTPUT" : ""));
                    ok = Ejecutar(exec.ToString(), ps, w, true);
                }
                if (ok)
                {
                    // The RETURNSTATUS token always carries 0, even after a procedure, unlike SQL
                    // Server, which sends the value the procedure returned.
                    w.Byte(0x79); w.Int(0);
                    for (int i = 0; i < ps.Count; i++)
                    {
                        if (!ps[i].Salida) continue;
                        w.Byte(0xAC); w.UShort(i); w.BVarChar(ps[i].Nombre); w.Byte(1); w.Int(0); w.UShort(0);
                        w.TypeInfo(ps[i].Tipo); w.Value(ps[i].Tipo, ps[i].Valor);
                    }
                }
                w.Done(0xFE, (ok ? 0 : 0x02) | (r.Fin ? 0 : 1), 0, 0);
                ultimoDone = -1;
                if (!r.Fin) r.Byte();
            }
        }

        void Transaccion(byte[] m, TdsWriter w)
        {
            TdsReader r = new TdsReader(m, 0);
            r.SkipAllHeaders();
            int tipo = r.UShort();
            byte[] id = BitConverter.GetBytes(transaccion);
            try
            {
                if (tipo == 5)
                {
                    int aislamiento = r.Byte();
                    // Level 5 in the request is SNAPSHOT, and here it runs as SERIALIZABLE, which
                    // takes locks instead of reading a row-versioned snapshot as SQL Server does.
                    string[] niveles = { null, "READ UNCOMMITTED", "READ COMMITTED", "REPEATABLE READ", "SERIALIZABLE", "SERIALIZABLE" };
                    if (aislamiento > 0 && aislamiento < niveles.Length) Comando("SET TRANSACTION ISOLATION LEVEL " + niveles[aislamiento]).ExecuteNonQuery();
                    Comando("START TRANSACTION").ExecuteNonQuery();
                    // The transaction descriptor is the current clock in ticks, not one issued by
                    // the server; the commit and rollback EnvChange send it back as the old value.
                    transaccion = DateTime.UtcNow.Ticks;
                    w.EnvChange(8, TdsWriter.BVarBytes(BitConverter.GetBytes(transaccion)), new byte[] { 0 });
                }
                else if (tipo == 7 || tipo == 8)
                {
                    string nombre = r.BVarChar();
                    if (tipo == 8 && nombre.Length > 0) Comando("ROLLBACK TO SAVEPOINT `" + nombre + "`").ExecuteNonQuery();
                    else
                    {
                        Comando(tipo == 7 ? "COMMIT" : "ROLLBACK").ExecuteNonQuery();
                        transaccion = 0;
                        w.EnvChange(tipo == 7 ? 9 : 10, new byte[] { 0 }, TdsWriter.BVarBytes(id));
                    }
                }
                else if (tipo == 9) Comando("SAVEPOINT `" + r.BVarChar() + "`").ExecuteNonQuery();
                // Any other request type, such as asking for the DTC address or propagating a
                // distributed transaction, gets a success DONE and does nothing, where SQL Server
                // would act on it.
                w.Done(0xFD, 0, 0, 0);
            }
            catch (MySqlException e)
            {
                w.Error(Errores.Numero(e), 16, e.Message);
                w.Done(0xFD, 0x02, 0, 0);
            }
        }

        MySqlCommand Comando(string sql)
        {
            return new MySqlCommand(sql, db);
        }

        /// <summary>Runs T-SQL statement by statement; on an error writes it and returns false.</summary>
        bool Ejecutar(string tsql, List<Parametro> ps, TdsWriter w, bool rpc)
        {
            int token = rpc ? 0xFF : 0xFD;
            try
            {
                TSqlRewriter rw = new TSqlRewriter(ps, Esquema());
                foreach (Sentencia s in rw.Reescribir(tsql))
                {
                    if (traza) Console.WriteLine(s.Nada ? "-- (none)" : s.Sql ?? "CALL " + s.Llamada.Procedimiento);
                    if (s.Nada) continue;
                    if (s.Transaccion != 0) transaccion = s.Transaccion > 0 ? DateTime.UtcNow.Ticks : 0;
                    if (s.Llamada != null) { Llamar(s, ps, w, token); continue; }
                    MySqlCommand cmd = Comando(s.Sql);
                    foreach (Parametro p in ps) cmd.Parameters.AddWithValue(p.Nombre, p.Valor ?? DBNull.Value);
                    using (MySqlDataReader rd = cmd.ExecuteReader())
                    {
                        bool filas = false;
                        do
                        {
                            if (rd.FieldCount == 0) continue;
                            filas = true;
                            Relevar(rd, s, w, token);
                        } while (rd.NextResult());
                        if (!filas && s.Comando != 0) { ultimoDone = w.Length; w.Done(token, 0x11, s.Comando, rd.RecordsAffected); }
                        else if (!filas) { ultimoDone = w.Length; w.Done(token, 0x01, 0, 0); }
                    }
                    if (System.Text.RegularExpressions.Regex.IsMatch(s.Sql, @"^\s*(CREATE|ALTER|DROP|RENAME)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    {
                        esquemas.Clear(); procedimientos.Clear();
                    }
                }
                return true;
            }
            catch (MySqlException e)
            {
                w.Error(Errores.Numero(e), 16, Errores.Mensaje(e, tsql));
                ultimoDone = -1;
                return false;
            }
            catch (Exception e) when (e is NotSupportedException || e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                w.Error(50000, 16, e.Message);
                ultimoDone = -1;
                return false;
            }
        }

        /// <summary>Relays one MariaDB result set as COLMETADATA, ROWs and a DONE with the count.</summary>
        void Relevar(MySqlDataReader rd, Sentencia s, TdsWriter salida, int token)
        {
            TdsWriter w = new TdsWriter();   // the whole result set, so a failed value leaves no half row behind
            var columnas = rd.GetColumnSchema();
            TdsType[] tipos = new TdsType[columnas.Count];
            w.Byte(0x81); w.UShort(columnas.Count);
            for (int i = 0; i < columnas.Count; i++)
            {
                tipos[i] = TipoColumna((MySqlDbColumn)columnas[i], s);
                w.Int(0); w.UShort(0x09); w.TypeInfo(tipos[i]); w.BVarChar(columnas[i].ColumnName);
            }
            long n = 0;
            object[] valores = new object[columnas.Count];
            while (rd.Read())
            {
                rd.GetValues(valores);
                w.Byte(0xD1);
                for (int i = 0; i < valores.Length; i++) w.Value(tipos[i], valores[i]);
                n++;
            }
            ultimoDone = salida.Length + w.Length;
            w.Done(token, 0x11, 0xC1, n);
            salida.Bytes(w.ToArray());
        }

        static TdsType TipoColumna(MySqlDbColumn c, Sentencia s)
        {
            TdsType pista;
            if (s.Tipos.TryGetValue(c.ColumnName, out pista)) return pista;
            long largo = c.ColumnSize ?? 0;
            switch (c.ProviderType)
            {
                case MySqlDbType.Bool: case MySqlDbType.Bit: return TdsType.Bit();
                case MySqlDbType.Byte: case MySqlDbType.UByte: return TdsType.Int(1);
                case MySqlDbType.Int16: case MySqlDbType.UInt16: case MySqlDbType.Year: return TdsType.Int(2);
                case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.UInt32: return TdsType.Int(4);
                // MariaDB widens computed integers (COUNT, arithmetic) to BIGINT; only real BIGINT columns stay 8 bytes.
                case MySqlDbType.Int64: case MySqlDbType.UInt64: return TdsType.Int(largo == 20 ? 8 : 4);
                case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                    int escala = c.NumericScale ?? 0, precision = c.NumericPrecision ?? 18;
                    if (escala == 0 && s.Suma && string.IsNullOrEmpty(c.BaseTableName)) return TdsType.Int(precision <= 33 ? 4 : 8);
                    return TdsType.Decimal(precision, escala);
                case MySqlDbType.Float: return TdsType.Float(4);
                case MySqlDbType.Double: return TdsType.Float(8);
                case MySqlDbType.DateTime: case MySqlDbType.Timestamp: return TdsType.DateTime();
                case MySqlDbType.Date: case MySqlDbType.Newdate: return TdsType.Date();
                case MySqlDbType.Time: return TdsType.Time();
                case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.TinyBlob: case MySqlDbType.Blob:
                case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: return TdsType.VarBinary(largo);
                default: return TdsType.NVarChar(largo);
            }
        }

        /// <summary>
        /// EXEC of a procedure: CALL with the arguments in the MariaDB procedure's own order (matched by
        /// name), OUTPUT arguments through user variables read back afterwards. A procedure OUT
        /// parameter named RETURN_VALUE gives the T-SQL return code; without one it is 0.
        /// </summary>
        void Llamar(Sentencia s, List<Parametro> ps, TdsWriter w, int token)
        {
            Llamada ll = s.Llamada;
            List<string[]> declarados = Parametros(ll.Procedimiento);
            List<string> argumentos = new List<string>(), previos = new List<string>(), lecturas = new List<string>();
            List<Parametro> destinos = new List<Parametro>();
            for (int i = 0; i < declarados.Count; i++)
            {
                string nombre = declarados[i][0], modo = declarados[i][1];
                Argumento a = ll.Argumentos.Find(x => x.Nombre != null && x.Nombre.Equals(nombre, StringComparison.OrdinalIgnoreCase))
                    ?? (i < ll.Argumentos.Count && ll.Argumentos[i].Nombre == null ? ll.Argumentos[i] : null);
                Parametro destino = null;
                if (a != null && a.Salida) destino = ps.Find(p => p.Nombre.Equals(a.Valor, StringComparison.OrdinalIgnoreCase));
                else if (a == null && nombre.Equals("RETURN_VALUE", StringComparison.OrdinalIgnoreCase) && ll.Retorno != null)
                    destino = ps.Find(p => p.Nombre.Equals(ll.Retorno, StringComparison.OrdinalIgnoreCase));
                if (modo != "IN" && (destino != null || a == null))
                {
                    string variable = "@__o" + i;
                    previos.Add(variable + " = " + (a != null ? a.Valor : "NULL"));
                    argumentos.Add(variable);
                    if (destino != null) { lecturas.Add(variable); destinos.Add(destino); }
                }
                else argumentos.Add(a != null ? a.Valor : "NULL");
            }
            Parametro retorno = ll.Retorno == null || destinos.Exists(d => d.Nombre.Equals(ll.Retorno, StringComparison.OrdinalIgnoreCase)) ? null
                : ps.Find(p => p.Nombre.Equals(ll.Retorno, StringComparison.OrdinalIgnoreCase));
            if (retorno != null) retorno.Valor = 0;
            Func<string, MySqlCommand> cmd = sql =>
            {
                MySqlCommand c = Comando(sql);
                foreach (Parametro p in ps) c.Parameters.AddWithValue(p.Nombre, p.Valor ?? DBNull.Value);
                return c;
            };
            if (previos.Count > 0) cmd("SET " + string.Join(", ", previos)).ExecuteNonQuery();
            using (MySqlDataReader rd = cmd("CALL `" + ll.Procedimiento + "`(" + string.Join(", ", argumentos) + ")").ExecuteReader())
            {
                do { if (rd.FieldCount > 0) Relevar(rd, s, w, token); } while (rd.NextResult());
            }
            if (lecturas.Count == 0) return;
            using (MySqlDataReader rd = Comando("SELECT " + string.Join(", ", lecturas)).ExecuteReader())
            {
                rd.Read();
                for (int i = 0; i < destinos.Count; i++) destinos[i].Valor = rd.IsDBNull(i) ? null : rd.GetValue(i);
            }
        }

        List<string[]> Parametros(string procedimiento)
        {
            string clave = db.Database + "." + procedimiento;
            List<string[]> lista;
            if (procedimientos.TryGetValue(clave, out lista)) return lista;
            lista = new List<string[]>();
            MySqlCommand c = Comando("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION");
            c.Parameters.AddWithValue("@n", procedimiento);
            using (MySqlDataReader rd = c.ExecuteReader())
                while (rd.Read()) lista.Add(new[] { rd.GetString(0), rd.GetString(1) });
            procedimientos[clave] = lista;
            return lista;
        }

        /// <summary>Column data types per table of the current database, for telling string '+' apart.</summary>
        Dictionary<string, Dictionary<string, string>> Esquema()
        {
            Dictionary<string, Dictionary<string, string>> tablas;
            if (esquemas.TryGetValue(db.Database, out tablas)) return tablas;
            tablas = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            using (MySqlDataReader rd = Comando("SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE()").ExecuteReader())
                while (rd.Read())
                {
                    Dictionary<string, string> columnas;
                    if (!tablas.TryGetValue(rd.GetString(0), out columnas)) tablas[rd.GetString(0)] = columnas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    columnas[rd.GetString(1)] = rd.GetString(2);
                }
            esquemas[db.Database] = tablas;
            return tablas;
        }
    }

    static class Errores
    {
        /// <summary>MariaDB error numbers to the SQL Server ones clients check.</summary>
        public static int Numero(MySqlException e)
        {
            switch (e.Number)
            {
                case 1146: return 208;
                case 1062: return e.Message.EndsWith("'PRIMARY'") ? 2627 : 2601;
                case 1054: return 207;
                case 1064: return 102;
                case 1213: return 1205;
                case 1205: return 1222;
                case 1451: case 1452: return 547;
                case 1048: return 515;
                case 1305: return 2812;
                case 1406: return 8152;
                case 1050: return 2714;
                // Every unmapped MariaDB error becomes 50000, the number SQL Server uses for
                // user-raised messages, so clients never see SQL Server's own number for these.
                default: return 50000;
            }
        }

        /// <summary>SQL Server's wording where callers look at the text (duplicate key, already exists).</summary>
        public static string Mensaje(MySqlException e, string tsql)
        {
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(e.Message, "^Duplicate entry '(.*)' for key '(.*)'$");
            System.Text.RegularExpressions.Match t = System.Text.RegularExpressions.Regex.Match(tsql, @"(?i)\b(?:INSERT\s+INTO|UPDATE)\s+(?:\[?dbo\]?\.)?\[?(\w+)");
            string tabla = "dbo." + t.Groups[1].Value;
            if (m.Success && m.Groups[2].Value == "PRIMARY")
                return "Violation of PRIMARY KEY constraint 'PK_" + t.Groups[1].Value + "'. Cannot insert duplicate key in object '" + tabla + "'. The duplicate key value is (" + m.Groups[1].Value + ").";
            if (m.Success)
                return "Cannot insert duplicate key row in object '" + tabla + "' with unique index '" + m.Groups[2].Value + "'. The duplicate key value is (" + m.Groups[1].Value + ").";
            if (e.Number == 1050) return "There is already an object named '" + System.Text.RegularExpressions.Regex.Match(e.Message, "'(.*)'").Groups[1].Value + "' in the database.";
            return e.Message;
        }
    }
}
