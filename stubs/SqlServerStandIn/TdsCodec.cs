// Stands for SQL Server's side of the TDS wire format: reads requests and writes tokens and
// typed values (the types SqlClient sends as parameters and reads back as columns).
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>TYPE_INFO of a parameter or column.</summary>
    class TdsType
    {
        public byte Tipo;
        public int Largo;          // max length (bytes) or 0xFFFF for (max) / PLP
        public byte Precision, Escala;
        public byte[] Collation;
        public bool Plp { get { return Tipo == 0xF1 || (Largo == 0xFFFF && (Tipo == 0xE7 || Tipo == 0xA7 || Tipo == 0xA5 || Tipo == 0xEF || Tipo == 0xAF || Tipo == 0xAD)); } }

        public static readonly byte[] Latin1General = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public static TdsType Int(int bytes) { return new TdsType { Tipo = 0x26, Largo = bytes }; }
        public static TdsType Bit() { return new TdsType { Tipo = 0x68, Largo = 1 }; }
        public static TdsType Float(int bytes) { return new TdsType { Tipo = 0x6D, Largo = bytes }; }
        /// <summary>
        /// The scale is capped at 28 as well as at the precision, unlike SQL Server, which allows a
        /// decimal scale of up to 38.
        /// </summary>
        public static TdsType Decimal(int p, int s) { return new TdsType { Tipo = 0x6A, Largo = 17, Precision = (byte)Math.Min(38, Math.Max(1, p)), Escala = (byte)Math.Min(Math.Min(28, s), Math.Min(38, Math.Max(1, p))) }; }
        public static TdsType DateTime() { return new TdsType { Tipo = 0x6F, Largo = 8 }; }
        public static TdsType Date() { return new TdsType { Tipo = 0x28 }; }
        public static TdsType Time() { return new TdsType { Tipo = 0x29, Escala = 7 }; }
        public static TdsType NVarChar(long chars) { return new TdsType { Tipo = 0xE7, Largo = chars > 0 && chars <= 4000 ? (int)chars * 2 : 0xFFFF, Collation = Latin1General }; }
        public static TdsType VarBinary(long bytes) { return new TdsType { Tipo = 0xA5, Largo = bytes > 0 && bytes <= 8000 ? (int)bytes : 0xFFFF }; }
    }

    class TdsReader
    {
        readonly byte[] datos;
        public int Pos;
        public TdsReader(byte[] datos, int pos) { this.datos = datos; Pos = pos; }
        public bool Fin { get { return Pos >= datos.Length; } }
        public byte Byte() { return datos[Pos++]; }
        public byte Peek() { return datos[Pos]; }
        public ushort UShort() { ushort v = BitConverter.ToUInt16(datos, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(datos, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(datos, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { byte[] v = new byte[n]; Buffer.BlockCopy(datos, Pos, v, 0, n); Pos += n; return v; }
        public string Unicode(int chars) { string v = Encoding.Unicode.GetString(datos, Pos, chars * 2); Pos += chars * 2; return v; }
        public string BVarChar() { return Unicode(Byte()); }
        public string UsVarChar() { return Unicode(UShort()); }

        /// <summary>Skips ALL_HEADERS at the start of a batch, RPC or transaction request.</summary>
        public void SkipAllHeaders() { int total = BitConverter.ToInt32(datos, Pos); Pos += total; }

        public TdsType TypeInfo()
        {
            TdsType t = new TdsType { Tipo = Byte() };
            switch (t.Tipo)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Largo = Byte(); break;
                case 0x6A: case 0x6C: t.Largo = Byte(); t.Precision = Byte(); t.Escala = Byte(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: t.Escala = Byte(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.Largo = UShort(); t.Collation = Bytes(5); break;
                case 0xA5: case 0xAD: t.Largo = UShort(); break;
                case 0x23: case 0x63: t.Largo = Int(); t.Collation = Bytes(5); break;
                case 0x22: t.Largo = Int(); break;
                case 0xF1: if (Byte() != 0) { BVarChar(); BVarChar(); UsVarChar(); } break;
                case 0x30: t.Largo = 1; break; case 0x32: t.Largo = 1; break; case 0x34: t.Largo = 2; break;
                case 0x38: t.Largo = 4; break; case 0x7F: t.Largo = 8; break; case 0x3B: t.Largo = 4; break;
                case 0x3E: t.Largo = 8; break; case 0x3D: t.Largo = 8; break; case 0x3C: t.Largo = 8; break;
                case 0x1F: break;
                default: throw new NotSupportedException("TDS type 0x" + t.Tipo.ToString("X2"));
            }
            return t;
        }

        public object Value(TdsType t)
        {
            byte[] b;
            if (t.Plp) { b = Plp(); if (b == null) return null; }
            else
            {
                int n;
                switch (t.Tipo)
                {
                    case 0x1F: return null;
                    case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3D: case 0x3C: n = t.Largo; break;
                    case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: n = UShort(); if (n == 0xFFFF) return null; break;
                    case 0x23: case 0x63: case 0x22: n = Int(); if (n == -1) return null; break;
                    default: n = Byte(); if (n == 0) return null; break;
                }
                b = Bytes(n);
            }
            switch (t.Tipo)
            {
                case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                    return b.Length == 1 ? (object)b[0] : b.Length == 2 ? (object)BitConverter.ToInt16(b, 0) : b.Length == 4 ? (object)BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                case 0x68: case 0x32: return b[0] != 0;
                case 0x6D: case 0x3B: case 0x3E: return b.Length == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x6E: case 0x3C:
                    long m = b.Length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                    return m / 10000m;
                case 0x6F: case 0x3D:
                    if (b.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                case 0x6A: case 0x6C:
                    byte[] mag = new byte[b.Length]; Buffer.BlockCopy(b, 1, mag, 0, b.Length - 1);
                    decimal d = (decimal)new BigInteger(mag);
                    for (int i = 0; i < t.Escala; i++) d /= 10;
                    return b[0] == 1 ? d : -d;
                case 0x24: return new Guid(b).ToString();
                case 0x28: return Fecha(b, 0);
                case 0x29: return new TimeSpan(Hora(b, b.Length, t.Escala));
                case 0x2A: return Fecha(b, b.Length - 3).AddTicks(Hora(b, b.Length - 3, t.Escala));
                case 0x2B: return Fecha(b, b.Length - 5).AddTicks(Hora(b, b.Length - 5, t.Escala)).AddMinutes(BitConverter.ToInt16(b, b.Length - 2));
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(b);
                case 0xF1: return Encoding.Unicode.GetString(b).TrimStart('\uFEFF');   // xml arrives with a byte order mark
                case 0xA7: case 0xAF: case 0x23: return Encoding.GetEncoding(1252).GetString(b);
                default: return b;
            }
        }

        static DateTime Fecha(byte[] b, int i) { return new DateTime(1, 1, 1).AddDays(b[i] | b[i + 1] << 8 | b[i + 2] << 16); }
        static long Hora(byte[] b, int n, int escala)
        {
            long v = 0;
            for (int i = n - 1; i >= 0; i--) v = (v << 8) | b[i];
            for (int i = escala; i < 7; i++) v *= 10;
            return v;
        }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            MemoryStream ms = new MemoryStream();
            for (int n = Int(); n > 0; n = Int()) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }
    }

    class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public int Length { get { return (int)ms.Length; } }
        public byte[] ToArray() { return ms.ToArray(); }
        public void Byte(int v) { ms.WriteByte((byte)v); }
        public void Bytes(byte[] v) { ms.Write(v, 0, v.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void Unicode(string s) { Bytes(Encoding.Unicode.GetBytes(s)); }
        public void BVarChar(string s) { Byte(s.Length); Unicode(s); }
        public void UsVarChar(string s) { UShort(s.Length); Unicode(s); }

        public void Done(int token, int status, int curcmd, long filas)
        {
            Byte(token); UShort(status); UShort(curcmd); Long(filas);
        }

        public void EnvChange(int tipo, byte[] nuevo, byte[] viejo)
        {
            Byte(0xE3); UShort(1 + nuevo.Length + viejo.Length); Byte(tipo); Bytes(nuevo); Bytes(viejo);
        }

        public static byte[] BVar(string s) { byte[] b = Encoding.Unicode.GetBytes(s); byte[] r = new byte[b.Length + 1]; r[0] = (byte)s.Length; b.CopyTo(r, 1); return r; }
        public static byte[] BVarBytes(byte[] b) { byte[] r = new byte[b.Length + 1]; r[0] = (byte)b.Length; b.CopyTo(r, 1); return r; }

        public void Error(int numero, int clase, string mensaje)
        {
            TdsWriter t = new TdsWriter();
            // The error token here always carries state 1, the server name "STANDIN", an empty
            // procedure name and line number 1, where SQL Server fills in its own state, server
            // name, procedure and line.
            t.Int(numero); t.Byte(1); t.Byte(clase); t.UsVarChar(mensaje); t.BVarChar("STANDIN"); t.BVarChar(""); t.Int(1);
            Byte(0xAA); UShort(t.Length); Bytes(t.ToArray());
        }

        public void TypeInfo(TdsType t)
        {
            Byte(t.Tipo);
            // Nothing beyond the type byte is written for text, ntext or image, unlike SQL Server,
            // whose TYPE_INFO for these carries a length, a collation for the text types and a
            // table name.
            switch (t.Tipo)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: Byte(t.Largo); break;
                case 0x6A: case 0x6C: Byte(t.Largo); Byte(t.Precision); Byte(t.Escala); break;
                case 0x29: case 0x2A: case 0x2B: Byte(t.Escala); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: UShort(t.Largo); Bytes(t.Collation ?? TdsType.Latin1General); break;
                case 0xA5: case 0xAD: UShort(t.Largo); break;
                case 0xF1: Byte(0); break;
            }
        }

        /// <summary>Writes a value in the given type; the type's shape comes from TypeInfo.</summary>
        public void Value(TdsType t, object v)
        {
            if (v is DBNull) v = null;
            switch (t.Tipo)
            {
                case 0x26:
                    if (v == null) { Byte(0); return; }
                    long n = Convert.ToInt64(v);
                    Byte(t.Largo);
                    if (t.Largo == 1) Byte((byte)n); else if (t.Largo == 2) UShort((ushort)(short)n); else if (t.Largo == 4) Int((int)n); else Long(n);
                    return;
                case 0x68: if (v == null) Byte(0); else { Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); } return;
                case 0x6D:
                    if (v == null) { Byte(0); return; }
                    Byte(t.Largo);
                    if (t.Largo == 4) Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); else Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                    return;
                case 0x6E:
                    if (v == null) { Byte(0); return; }
                    long mo = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                    Byte(8); Int((int)(mo >> 32)); Int((int)mo);
                    return;
                case 0x6A: case 0x6C:
                    if (v == null) { Byte(0); return; }
                    decimal d = Convert.ToDecimal(v);
                    int[] bits = decimal.GetBits(d);
                    BigInteger mag = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
                    int escala = (bits[3] >> 16) & 0xFF;
                    if (escala < t.Escala) mag *= BigInteger.Pow(10, t.Escala - escala);
                    else if (escala > t.Escala) mag = (mag + BigInteger.Pow(10, escala - t.Escala) / 2) / BigInteger.Pow(10, escala - t.Escala);
                    byte[] m = mag.ToByteArray();
                    Byte(17); Byte(d < 0 ? 0 : 1);
                    for (int i = 0; i < 16; i++) Byte(i < m.Length ? m[i] : 0);
                    return;
                case 0x6F:
                    if (v == null) { Byte(0); return; }
                    DateTime f = Convert.ToDateTime(v);
                    long ticks = (long)Math.Round(f.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    int dias = (f.Date - new DateTime(1900, 1, 1)).Days;
                    if (ticks >= 300L * 86400) { ticks = 0; dias++; }
                    Byte(8); Int(dias); Int((int)ticks);
                    return;
                case 0x28:
                    if (v == null) { Byte(0); return; }
                    int dd = (Convert.ToDateTime(v).Date - new DateTime(1, 1, 1)).Days;
                    Byte(3); Byte(dd); Byte(dd >> 8); Byte(dd >> 16);
                    return;
                case 0x29:
                    if (v == null) { Byte(0); return; }
                    long h = v is TimeSpan ? ((TimeSpan)v).Ticks : Convert.ToDateTime(v).TimeOfDay.Ticks;
                    Byte(5); for (int i = 0; i < 5; i++) Byte((int)(h >> (8 * i)));
                    return;
                case 0x24:
                    if (v == null) { Byte(0); return; }
                    Byte(16); Bytes(v is Guid ? ((Guid)v).ToByteArray() : new Guid(v.ToString()).ToByteArray());
                    return;
                case 0xA5: case 0xAD:
                    Datos(t, v == null ? null : v is byte[] ? (byte[])v : Encoding.UTF8.GetBytes(Convert.ToString(v)));
                    return;
                case 0xA7: case 0xAF:
                    Datos(t, v == null ? null : Encoding.GetEncoding(1252).GetBytes(Texto(v)));
                    return;
                // Datetime2 and datetimeoffset values fall to this branch and go out as UTF-16
                // text with a two-byte length, unlike SQL Server, which sends them in their binary
                // date-and-time form.
                default:
                    Datos(t, v == null ? null : Encoding.Unicode.GetBytes(Texto(v)));
                    return;
            }
        }

        static string Texto(object v)
        {
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff");
            return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        }

        void Datos(TdsType t, byte[] b)
        {
            if (!t.Plp)
            {
                if (b == null) { UShort(0xFFFF); return; }
                UShort(b.Length); Bytes(b);
                return;
            }
            if (b == null) { Long(-1); return; }
            Long(b.Length);
            if (b.Length > 0) { Int(b.Length); Bytes(b); }
            Int(0);
        }
    }
}
