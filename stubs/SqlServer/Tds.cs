// Stands in for SQL Server's wire side: TDS 7.4 packets and tokens as Mono's System.Data.SqlClient reads and writes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStub
{
    /// <summary>One RPC or sp_executesql parameter as the client sent it.</summary>
    class Param
    {
        public string Name = "";
        public bool Output;
        public byte Type;        // TDS type byte as received (used to send an OUTPUT value back the same way)
        public int MaxLen, Precision, Scale;
        public object Value;     // null for SQL NULL
    }

    /// <summary>A result column: name and the TDS type it goes out as.</summary>
    class Col
    {
        public string Name;
        public byte Type;        // 0x26 INTN, 0x68 BITN, 0x6D FLTN, 0x6A DECIMALN, 0x6F DATETIMN, 0xE7 NVARCHAR, 0xA5 VARBINARY
        public int Len;          // INTN/FLTN/DATETIMN byte size; NVARCHAR/VARBINARY max bytes (0xFFFF = MAX)
        public byte Precision, Scale;
    }

    class TdsStream
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public bool ResetConnection;
        MemoryStream outBuf = new MemoryStream();
        byte packetId;
        public TdsStream(Stream s) { this.s = s; }

        static void ReadExact(Stream s, byte[] b, int n)
        {
            for (int got = 0; got < n;)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0) throw new EndOfStreamException();
                got += r;
            }
        }

        /// <summary>Reads one whole message (all packets up to EOM); returns its packet type.</summary>
        public byte ReadMessage(out byte[] payload)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            byte type;
            ResetConnection = false;
            while (true)
            {
                ReadExact(s, h, 8);
                type = h[0];
                if ((h[1] & 0x08) != 0) ResetConnection = true;
                int len = (h[2] << 8) | h[3];
                var b = new byte[len - 8];
                ReadExact(s, b, b.Length);
                ms.Write(b, 0, b.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            payload = ms.ToArray();
            return type;
        }

        // ---- writing: tokens are collected in outBuf and sent as packets of type 4 by Flush ----
        public void B(byte v) => outBuf.WriteByte(v);
        public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        public void I32(int v) { U16(v & 0xFFFF); U16((v >> 16) & 0xFFFF); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Bytes(byte[] b) => outBuf.Write(b, 0, b.Length);
        public void BVarChar(string v) { v ??= ""; B((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public void UsVarChar(string v) { v ??= ""; U16(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        public void Flush(byte type = 4)
        {
            var data = outBuf.ToArray();
            outBuf = new MemoryStream();
            int max = PacketSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var h = new byte[8];
                h[0] = type; h[1] = (byte)(off + n >= data.Length ? 1 : 0);
                // The header's SPID bytes (4 and 5) and window byte are left at zero in this stub,
                // while a real SQL Server puts the session's process ID into bytes 4 and 5 of the
                // packets it sends.
                h[2] = (byte)((n + 8) >> 8); h[3] = (byte)(n + 8); h[6] = ++packetId;
                s.Write(h, 0, 8); s.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }

        /// <summary>Drops the tokens not yet sent (a request that failed half way sends only its error).</summary>
        public void Discard() => outBuf = new MemoryStream();

        public void RawPacket(byte type, byte[] data) { Bytes(data); Flush(type); }

        // ---- tokens ----
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS

        public void EnvChange(byte type, string newV, string oldV)
        {
            var nb = Encoding.Unicode.GetBytes(newV); var ob = Encoding.Unicode.GetBytes(oldV);
            B(0xE3); U16(3 + nb.Length + ob.Length); B(type);
            B((byte)newV.Length); Bytes(nb); B((byte)oldV.Length); Bytes(ob);
        }

        public void EnvCollation()
        {
            B(0xE3); U16(1 + 1 + 5 + 1); B(7); B(5); Bytes(Collation); B(0);
        }

        /// <summary>ENVCHANGE of a transaction: 8 begin (new descriptor), 9 commit, 10 rollback (old descriptor).</summary>
        public void EnvTran(byte type, long id)
        {
            B(0xE3); U16(1 + 1 + 8 + 1); B(type);
            if (type == 8) { B(8); I64(id); B(0); } else { B(0); B(8); I64(id); }
        }

        public void LoginAck()
        {
            var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            B(0xAD); U16(1 + 4 + 1 + name.Length + 4);
            // The TDS version 7.4 and the server version that follows are fixed values here, while
            // a real server reports the build it actually runs.
            B(1); B(0x74); B(0); B(0); B(4);
            B((byte)(name.Length / 2)); Bytes(name);
            B(15); B(0); B(0x07); B(0xD0); // 15.0.2000
        }

        /// <summary>ERROR (0xAA) or INFO (0xAB) token.</summary>
        public void Message(bool error, int number, byte cls, string text, string proc = "")
        {
            text ??= "";
            if (text.Length > 4000) text = text.Substring(0, 4000);
            int len = 4 + 1 + 1 + 2 + text.Length * 2 + 1 + 2 * "STUB".Length + 1 + proc.Length * 2 + 4;
            B(error ? (byte)0xAA : (byte)0xAB); U16(len); I32(number); B(1); B(cls);
            // The server name is always "STUB" and the line number is always 1 in this stub, while
            // a real server sends its own server name and the line of the batch or procedure that
            // raised the message.
            UsVarChar(text); BVarChar("STUB"); BVarChar(proc); I32(1);
        }

        public const int DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10;
        public void Done(byte token, int status, long rows, int curCmd = 0xC1)
        {
            B(token); U16(status); U16(curCmd); I64(rows);
        }

        public void ColMetadata(IList<Col> cols)
        {
            B(0x81); U16(cols.Count);
            foreach (var c in cols)
            {
                I32(0); U16(0x0009); // user type; flags: nullable, updateable unknown
                TypeInfo(c.Type, c.Len, c.Precision, c.Scale);
                BVarChar(c.Name);
            }
        }

        public void TypeInfo(byte type, int len, byte prec, byte scale)
        {
            B(type);
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: B((byte)len); break;
                case 0x6A: case 0x6C: B(17); B(prec); B(scale); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: U16(len); Bytes(Collation); break;
                case 0xA5: case 0xAD: U16(len); break;
                default: throw new NotSupportedException("type " + type);
            }
        }

        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        public void Value(Col c, object v)
        {
            if (v == null || v is DBNull)
            {
                if (c.Len == 0xFFFF && (c.Type == 0xE7 || c.Type == 0xA5)) I64(-1);
                else if (c.Type == 0xE7 || c.Type == 0xA5 || c.Type == 0xA7 || c.Type == 0xAF || c.Type == 0xEF || c.Type == 0xAD) U16(0xFFFF);
                else B(0);
                return;
            }
            switch (c.Type)
            {
                case 0x26:
                    long l = Convert.ToInt64(v);
                    B((byte)c.Len);
                    if (c.Len == 1) B((byte)l); else if (c.Len == 2) U16((int)l); else if (c.Len == 4) I32((int)l); else I64(l);
                    break;
                case 0x68: B(1); B(Convert.ToBoolean(v) ? (byte)1 : (byte)0); break;
                case 0x6D:
                    if (c.Len == 4) { B(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); }
                    else { B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
                    break;
                case 0x6A: case 0x6C:
                    {
                        decimal d = Convert.ToDecimal(v);
                        bool neg = d < 0; if (neg) d = -d;
                        int[] bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                        var bi = new System.Numerics.BigInteger(new decimal(bits[0], bits[1], bits[2], false, 0));
                        if (c.Scale >= sc) bi *= System.Numerics.BigInteger.Pow(10, c.Scale - sc);
                        else { var div = System.Numerics.BigInteger.Pow(10, sc - c.Scale); bi = (bi + div / 2) / div; }
                        var mag = bi.ToByteArray();
                        var buf = new byte[16]; Array.Copy(mag, buf, Math.Min(mag.Length, 16));
                        B(17); B(neg ? (byte)0 : (byte)1); Bytes(buf);
                        break;
                    }
                case 0x6F:
                    {
                        DateTime dt = v is DateTime x ? x : Convert.ToDateTime(v);
                        int days = (int)(dt.Date - Epoch).TotalDays;
                        uint ticks = (uint)Math.Round((dt - dt.Date).TotalMilliseconds * 0.3);
                        B(8); I32(days); I32((int)ticks);
                        break;
                    }
                case 0xE7: case 0xA5:
                    {
                        byte[] b = c.Type == 0xA5 ? (v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString()))
                                                  : Encoding.Unicode.GetBytes(Text(v));
                        if (c.Len == 0xFFFF)
                        {
                            I64(b.Length);
                            if (b.Length > 0) { I32(b.Length); Bytes(b); }
                            I32(0);
                        }
                        else { U16(b.Length); Bytes(b); }
                        break;
                    }
                default: throw new NotSupportedException("type " + c.Type);
            }
        }

        static string Text(object v) => v switch
        {
            DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
            bool b => b ? "1" : "0",
            IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
            _ => v.ToString(),
        };

        public void Row(IList<Col> cols, object[] values)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], values[i]);
        }

        public void ReturnStatus(int v) { B(0x79); I32(v); }

        public void ReturnValue(int ordinal, Param p, Col c, object v)
        {
            B(0xAC); U16(ordinal); BVarChar(p.Name); B(1); I32(0); U16(0);
            TypeInfo(c.Type, c.Len, c.Precision, c.Scale);
            Value(c, v);
        }
    }

    /// <summary>Reads the request payloads: LOGIN7 fields and RPC parameters.</summary>
    class TdsReader
    {
        readonly byte[] b; public int Pos;
        public TdsReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }
        public bool End => Pos >= b.Length;
        public byte B() => b[Pos++];
        public int U16() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Uni(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Uni(B());

        public static string LoginField(byte[] p, int at)
        {
            int off = p[at] | (p[at + 1] << 8), len = p[at + 2] | (p[at + 3] << 8);
            return Encoding.Unicode.GetString(p, off, len * 2);
        }

        /// <summary>The LOGIN7 password: each byte's halves swapped and XORed with 0xA5 by the client.</summary>
        public static string LoginPassword(byte[] p)
        {
            int off = p[44] | (p[45] << 8), len = (p[46] | (p[47] << 8)) * 2;
            var b = new byte[len];
            for (int i = 0; i < len; i++) { int x = p[off + i] ^ 0xA5; b[i] = (byte)((x << 4) | (x >> 4)); }
            return Encoding.Unicode.GetString(b);
        }

        /// <summary>Skips ALL_HEADERS at the start of SQLBatch and RPC requests.</summary>
        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(b, Pos);
            if (total >= 4 && total <= b.Length - Pos) Pos += total;
        }

        public Param ReadParam()
        {
            var p = new Param { Name = BVarChar() };
            p.Output = (B() & 1) != 0;
            byte t = p.Type = B();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        p.MaxLen = B(); int n = B();
                        if (n == 0) return p;
                        var d = Bytes(n);
                        p.Value = t switch
                        {
                            0x26 => n == 1 ? d[0] : n == 2 ? BitConverter.ToInt16(d, 0) : n == 4 ? BitConverter.ToInt32(d, 0) : (object)BitConverter.ToInt64(d, 0),
                            0x68 => d[0] != 0,
                            0x6D => n == 4 ? BitConverter.ToSingle(d, 0) : (object)BitConverter.ToDouble(d, 0),
                            0x6E => n == 4 ? BitConverter.ToInt32(d, 0) / 10000m : (decimal)(((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000m,
                            0x6F => n == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                                           : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) / 0.3)),
                            _ => new Guid(d).ToString(),
                        };
                        return p;
                    }
                case 0x6A: case 0x6C:
                    {
                        p.MaxLen = B(); p.Precision = B(); p.Scale = B();
                        int n = B(); if (n == 0) return p;
                        bool pos = B() == 1;
                        var mag = Bytes(n - 1);
                        var bi = new System.Numerics.BigInteger(mag, isUnsigned: true);
                        decimal d = (decimal)bi / (decimal)Math.Pow(10, p.Scale);
                        p.Value = pos ? d : -d;
                        return p;
                    }
                case 0x28: // date
                    {
                        int n = B(); if (n == 0) return p;
                        var d = Bytes(3);
                        p.Value = new DateTime(1, 1, 1).AddDays(d[0] | (d[1] << 8) | (d[2] << 16));
                        return p;
                    }
                case 0x2A: // datetime2
                    {
                        p.Scale = B(); int n = B(); if (n == 0) return p;
                        var d = Bytes(n);
                        long t100 = 0; for (int i = n - 4; i >= 0; i--) t100 = (t100 << 8) | d[i];
                        for (int i = p.Scale; i < 7; i++) t100 *= 10;
                        int days = d[n - 3] | (d[n - 2] << 8) | (d[n - 1] << 16);
                        p.Value = new DateTime(1, 1, 1).AddDays(days).AddTicks(t100);
                        return p;
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    {
                        p.MaxLen = U16();
                        bool text = t != 0xA5 && t != 0xAD;
                        // The five collation bytes are skipped, and single-byte text is later
                        // decoded as Latin1 whatever collation was sent, while a real server
                        // decodes varchar and text data with the code page of the collation that
                        // comes with the parameter.
                        if (text) Bytes(5);
                        byte[] data;
                        if (p.MaxLen == 0xFFFF)
                        {
                            long total = I64();
                            if (total == -1) return p;
                            var ms = new MemoryStream();
                            for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
                            data = ms.ToArray();
                        }
                        else
                        {
                            int n = U16(); if (n == 0xFFFF) return p;
                            data = Bytes(n);
                        }
                        p.Value = !text ? data : (t == 0xE7 || t == 0xEF) ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                        return p;
                    }
                case 0x63: case 0x23: case 0x22: // ntext, text, image
                    {
                        p.MaxLen = I32();
                        if (t != 0x22) Bytes(5);
                        int n = I32(); if (n == -1) return p;
                        var data = Bytes(n);
                        p.Value = t == 0x63 ? Encoding.Unicode.GetString(data) : t == 0x23 ? Encoding.Latin1.GetString(data) : data;
                        return p;
                    }
                case 0xF1: // xml
                    {
                        if (B() != 0) { BVarChar(); BVarChar(); Uni(U16()); }
                        long total = I64(); if (total == -1) return p;
                        var ms = new MemoryStream();
                        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
                        p.Value = Encoding.Unicode.GetString(ms.ToArray());
                        return p;
                    }
                // Parameter types such as time, datetimeoffset, sql_variant, user-defined and
                // table-valued types are not read here and throw, while a real SQL Server accepts
                // them in RPC calls.
                default: throw new NotSupportedException($"parameter type 0x{t:X2}");
            }
        }
    }
}
