// Stands for SQL Server's T-SQL dialect: rewrites the T-SQL Core sends (LINQ to SQL's queries and
// commands, the raw SqlCommand text, EXEC of procedures) into MariaDB SQL, statement by statement.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    class Sentencia
    {
        public string Sql;
        public int Comando;             // DONE curcmd of a DML statement (0xC3 insert, 0xC4 delete, 0xC5 update)
        public bool Nada;               // T-SQL with no MariaDB counterpart (SET NOCOUNT, PRINT, ...)
        public bool Suma;               // has SUM: a computed DECIMAL(n,0) is SQL Server's integer SUM
        public int Transaccion;         // 1 begins, -1 ends a transaction
        public Llamada Llamada;
        public Dictionary<string, TdsType> Tipos = new Dictionary<string, TdsType>(StringComparer.OrdinalIgnoreCase);
    }

    class Llamada
    {
        public string Procedimiento;
        public string Retorno;          // the variable of EXEC @x = proc
        public List<Argumento> Argumentos = new List<Argumento>();
    }

    class Argumento
    {
        public string Nombre;           // procedure parameter without '@', null when positional
        public string Valor;            // MariaDB expression (a parameter name or a literal)
        public bool Salida;
    }

    class TSqlRewriter
    {
        enum Clase { Espacio, Cadena, Nombre, Corchete, Comillas, Variable, Numero, Simbolo }

        class Token
        {
            public Clase Clase;
            public string Texto;        // as written
            public string Valor;        // name without brackets, literal without quotes
            public bool Es(string s) { return (Clase == Clase.Nombre || Clase == Clase.Simbolo) && string.Equals(Texto, s, StringComparison.OrdinalIgnoreCase); }
        }

        readonly List<Parametro> parametros;
        readonly Dictionary<string, Dictionary<string, string>> esquema;
        List<Token> t;
        Sentencia s;
        Dictionary<string, string> alias;
        bool ddl;                       // CREATE/ALTER TABLE of an update script: column types are mapped
        int[] niveles;
        Dictionary<string, int> nivelAlias;

        public TSqlRewriter(List<Parametro> parametros, Dictionary<string, Dictionary<string, string>> esquema)
        {
            this.parametros = parametros;
            this.esquema = esquema;
        }

        public List<Sentencia> Reescribir(string tsql)
        {
            List<Sentencia> lista = new List<Sentencia>();
            foreach (List<Token> sentencia in Dividir(Tokens(tsql)))
            {
                t = sentencia;
                s = new Sentencia();
                Traducir();
                lista.Add(s);
            }
            return lista;
        }

        static List<Token> Tokens(string sql)
        {
            List<Token> lista = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int j = i + 1;
                Token k = new Token();
                if (char.IsWhiteSpace(c)) { while (j < sql.Length && char.IsWhiteSpace(sql[j])) j++; k.Clase = Clase.Espacio; }
                else if (c == '-' && j < sql.Length && sql[j] == '-') { while (j < sql.Length && sql[j] != '\n') j++; k.Clase = Clase.Espacio; }
                else if (c == '/' && j < sql.Length && sql[j] == '*') { j = sql.IndexOf("*/", j + 1, StringComparison.Ordinal); j = j < 0 ? sql.Length : j + 2; k.Clase = Clase.Espacio; }
                else if (c == '\'' || ((c == 'N' || c == 'n') && j < sql.Length && sql[j] == '\''))
                {
                    if (c != '\'') j++;
                    StringBuilder v = new StringBuilder();
                    for (; j < sql.Length; j++)
                    {
                        if (sql[j] == '\'') { if (j + 1 < sql.Length && sql[j + 1] == '\'') { v.Append('\''); j++; } else { j++; break; } }
                        else v.Append(sql[j]);
                    }
                    k.Clase = Clase.Cadena; k.Valor = v.ToString();
                }
                else if (c == '[') { j = sql.IndexOf(']', j); j = j < 0 ? sql.Length : j + 1; k.Clase = Clase.Corchete; k.Valor = sql.Substring(i + 1, j - i - 2); }
                else if (c == '"') { j = sql.IndexOf('"', j); j = j < 0 ? sql.Length : j + 1; k.Clase = Clase.Comillas; k.Valor = sql.Substring(i + 1, j - i - 2); }
                else if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
                {
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '@' || sql[j] == '#' || sql[j] == '$')) j++;
                    k.Clase = c == '@' ? Clase.Variable : Clase.Nombre;
                }
                else if (char.IsDigit(c) || (c == '.' && j < sql.Length && char.IsDigit(sql[j])))
                {
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '.')) j++;
                    k.Clase = Clase.Numero;
                }
                else
                {
                    if (j < sql.Length && "<>!=".IndexOf(c) >= 0 && "=<>".IndexOf(sql[j]) >= 0) j++;
                    k.Clase = Clase.Simbolo;
                }
                k.Texto = sql.Substring(i, j - i);
                if (k.Valor == null) k.Valor = k.Texto;
                lista.Add(k);
                i = j;
            }
            return lista;
        }

        /// <summary>
        /// Splits a batch at ';', blank lines and GO, and where a statement keyword opens a line
        /// (SELECT not after UNION or in INSERT ... SELECT, SET not in UPDATE ... SET, none after WITH),
        /// outside parentheses.
        /// </summary>
        static List<List<Token>> Dividir(List<Token> todos)
        {
            List<List<Token>> lista = new List<List<Token>>();
            List<Token> actual = new List<Token>();
            int nivel = 0;
            string[] inicios = { "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "EXEC", "EXECUTE", "DECLARE", "PRINT", "COMMIT", "ROLLBACK", "TRUNCATE", "USE", "SELECT", "SET" };
            for (int i = 0; i < todos.Count; i++)
            {
                Token k = todos[i];
                if (k.Es("(")) nivel++;
                if (k.Es(")")) nivel--;
                bool linea = i > 0 && todos[i - 1].Clase == Clase.Espacio && todos[i - 1].Texto.Contains("\n");
                // A run of whitespace with two or more line breaks, outside parentheses, ends the
                // statement here. A blank line inside one statement therefore splits it in two,
                // while SQL Server treats such whitespace like any other.
                bool corte = nivel <= 0 && (k.Es(";") || (k.Clase == Clase.Espacio && k.Texto.Split('\n').Length > 2)
                    || (k.Es("GO") && (i == 0 || linea) && (i + 1 == todos.Count || todos[i + 1].Texto.Contains("\n"))));
                if (!corte && nivel <= 0 && linea && k.Clase == Clase.Nombre && Array.IndexOf(inicios, k.Texto.ToUpperInvariant()) >= 0)
                {
                    Token primero = actual.Find(x => x.Clase != Clase.Espacio), previo = actual.FindLast(x => x.Clase != Clase.Espacio);
                    bool union = previo != null && (previo.Es("UNION") || previo.Es("ALL") || previo.Es("EXCEPT") || previo.Es("INTERSECT"));
                    if (primero != null && !primero.Es("WITH") && !(k.Es("SELECT") && (union || primero.Es("INSERT") && !actual.Exists(x => x.Es("VALUES"))))
                        && !(k.Es("SET") && primero.Es("UPDATE")))
                    {
                        lista.Add(actual);
                        actual = new List<Token>();
                    }
                }
                if (!corte) { actual.Add(k); continue; }
                if (actual.Exists(x => x.Clase != Clase.Espacio)) lista.Add(actual);
                actual = new List<Token>();
            }
            if (actual.Exists(x => x.Clase != Clase.Espacio)) lista.Add(actual);
            return lista;
        }

        int Sig(int i) { while (i < t.Count && t[i].Clase == Clase.Espacio) i++; return i; }
        int Ant(int i) { while (i >= 0 && t[i].Clase == Clase.Espacio) i--; return i; }
        bool EsNombre(int i) { return i >= 0 && i < t.Count && (t[i].Clase == Clase.Nombre || t[i].Clase == Clase.Corchete || t[i].Clase == Clase.Comillas); }
        bool Es(int i, string x) { return i >= 0 && i < t.Count && t[i].Es(x); }

        int Cierre(int abre)
        {
            int nivel = 0;
            for (int i = abre; i < t.Count; i++)
            {
                if (t[i].Es("(")) nivel++;
                else if (t[i].Es(")") && --nivel == 0) return i;
            }
            return t.Count;
        }

        int Apertura(int cierra)
        {
            int nivel = 0;
            for (int i = cierra; i >= 0; i--)
            {
                if (t[i].Es(")")) nivel++;
                else if (t[i].Es("(") && --nivel == 0) return i;
            }
            return 0;
        }

        /// <summary>Top-level comma-separated ranges [a, b) between the parentheses at abre and cierra.</summary>
        List<int[]> Argumentos(int abre, int cierra)
        {
            List<int[]> lista = new List<int[]>();
            int inicio = abre + 1, nivel = 0;
            for (int i = abre + 1; i < cierra; i++)
            {
                if (t[i].Es("(")) nivel++;
                else if (t[i].Es(")")) nivel--;
                else if (t[i].Es(",") && nivel == 0) { lista.Add(new[] { inicio, i }); inicio = i + 1; }
            }
            lista.Add(new[] { inicio, cierra });
            return lista;
        }

        void Traducir()
        {
            int p = Sig(0), q = Sig(p + 1);
            string primero = t[p].Texto.ToUpperInvariant();
            alias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            ddl = false;
            niveles = new int[t.Count];
            nivelAlias = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0, nivel = 0; i < t.Count; i++)
            {
                if (t[i].Es(")")) nivel--;
                niveles[i] = nivel;
                if (t[i].Es("(")) nivel++;
                int x = Sig(i + 1);
                if (t[i].Es("AS") && EsNombre(x) && (!nivelAlias.ContainsKey(t[x].Valor) || nivelAlias[t[x].Valor] > nivel)) nivelAlias[t[x].Valor] = nivel;
            }
            for (int i = 0; i < t.Count; i++)
            {
                if (!(Es(i, "FROM") || Es(i, "JOIN") || Es(i, "UPDATE") || Es(i, "INTO"))) continue;
                int n = Sig(i + 1);
                while (EsNombre(n) && Es(Sig(n + 1), ".")) n = Sig(Sig(n + 1) + 1);
                if (!EsNombre(n)) continue;
                int a = Sig(n + 1);
                if (Es(a, "AS")) a = Sig(a + 1);
                alias[t[n].Valor] = t[n].Valor;
                if (EsNombre(a) && (t[a].Clase != Clase.Nombre || !EsPalabra(t[a].Texto))) alias[t[a].Valor] = t[n].Valor;
            }
            switch (primero)
            {
                case "SET":
                    if (Es(q, "TRANSACTION")) s.Sql = "SET SESSION " + Rango(q, t.Count);
                    else if (t[q].Clase == Clase.Variable) s.Sql = Rango(p, t.Count);
                    else s.Nada = true;
                    return;
                case "BEGIN":
                    if (Es(q, "TRAN") || Es(q, "TRANSACTION")) { s.Sql = "START TRANSACTION"; s.Transaccion = 1; }
                    else s.Nada = true;
                    return;
                case "COMMIT": case "ROLLBACK":
                    s.Sql = primero; s.Transaccion = -1;
                    return;
                // DECLARE is dropped along with any initial value it assigns. MariaDB user
                // variables need no declaration but keep their value for the whole session, while
                // a SQL Server variable starts as NULL in each batch.
                case "END": case "PRINT": case "DECLARE": case "GO":
                    s.Nada = true;
                    return;
                case "EXEC": case "EXECUTE":
                    Exec(q);
                    return;
                case "CREATE": case "ALTER": ddl = Es(q, "TABLE"); break;
                case "INSERT": s.Comando = 0xC3; break;
                case "DELETE": s.Comando = 0xC4; break;
                case "UPDATE": s.Comando = 0xC5; break;
            }
            s.Sql = Rango(p, t.Count);
        }

        static bool EsPalabra(string x)
        {
            return Array.IndexOf(new[] { "WHERE", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "JOIN", "ON", "GROUP", "ORDER", "SET", "VALUES", "UNION", "HAVING", "WITH", "SELECT", "OUTPUT" }, x.ToUpperInvariant()) >= 0;
        }

        /// <summary>EXEC [@r =] proc [[@name =] value [OUTPUT]], ...</summary>
        void Exec(int i)
        {
            Llamada ll = new Llamada();
            if (t[i].Clase == Clase.Variable && Es(Sig(i + 1), "=")) { ll.Retorno = t[i].Texto; i = Sig(Sig(i + 1) + 1); }
            while (EsNombre(i) && Es(Sig(i + 1), ".")) i = Sig(Sig(i + 1) + 1);
            ll.Procedimiento = t[i].Valor;
            i = Sig(i + 1);
            while (i < t.Count)
            {
                Argumento a = new Argumento();
                if (t[i].Clase == Clase.Variable && Es(Sig(i + 1), "=")) { a.Nombre = t[i].Texto.Substring(1); i = Sig(Sig(i + 1) + 1); }
                int fin = i, nivel = 0;
                while (fin < t.Count && !(nivel == 0 && (Es(fin, ",") || Es(fin, "OUTPUT") || Es(fin, "OUT"))))
                {
                    if (Es(fin, "(")) nivel++;
                    if (Es(fin, ")")) nivel--;
                    fin++;
                }
                a.Valor = Es(i, "DEFAULT") ? "NULL" : Rango(i, fin).Trim();
                if (Es(fin, "OUTPUT") || Es(fin, "OUT")) { a.Salida = true; fin = Sig(fin + 1); }
                ll.Argumentos.Add(a);
                i = Sig(fin + 1);
            }
            s.Llamada = ll;
        }

        /// <summary>MariaDB text of the tokens [a, b); TOP becomes LIMIT at the end of its query.</summary>
        string Rango(int a, int b)
        {
            StringBuilder sb = new StringBuilder();
            List<string> limites = new List<string> { null };
            int c0;
            for (int i = a; i < b; i++)
            {
                Token k = t[i];
                int n = Sig(i + 1);
                switch (k.Clase)
                {
                    case Clase.Espacio: sb.Append(k.Texto.Contains("\n") ? "\n" : " "); continue;
                    case Clase.Cadena: sb.Append('\'').Append(k.Valor.Replace("\\", "\\\\").Replace("'", "''")).Append('\''); continue;
                    case Clase.Corchete: case Clase.Comillas:
                        if (k.Valor.Equals("dbo", StringComparison.OrdinalIgnoreCase) && Es(n, ".")) { i = n; continue; }
                        if (ddl && (c0 = Columna(i, sb)) >= 0) { i = c0; continue; }
                        sb.Append('`').Append(k.Valor.Replace("`", "``")).Append('`');
                        continue;
                    case Clase.Variable:
                        switch (k.Texto.ToUpperInvariant())
                        {
                            // LAST_INSERT_ID() gives the first value generated by a multi-row
                            // insert, while SQL Server's @@IDENTITY and SCOPE_IDENTITY give the
                            // last one.
                            case "@@IDENTITY": sb.Append("LAST_INSERT_ID()"); break;
                            case "@@ROWCOUNT": sb.Append("ROW_COUNT()"); break;
                            // MariaDB's @@in_transaction is only ever 0 or 1, while SQL Server's
                            // @@TRANCOUNT counts each nested BEGIN TRAN.
                            case "@@TRANCOUNT": sb.Append("@@in_transaction"); break;
                            case "@@SPID": sb.Append("CONNECTION_ID()"); break;
                            default: sb.Append(k.Texto); break;
                        }
                        continue;
                    case Clase.Simbolo:
                        if (k.Es("(")) limites.Add(null);
                        else if (k.Es(")") && limites.Count > 1)
                        {
                            string l = limites[limites.Count - 1];
                            limites.RemoveAt(limites.Count - 1);
                            if (l != null) sb.Append(" LIMIT ").Append(l);
                        }
                        else if (k.Es("+") && Concatena(i)) { sb.Append("||"); continue; }
                        sb.Append(k.Texto);
                        continue;
                    case Clase.Nombre:
                        string mayus = k.Texto.ToUpperInvariant();
                        if (mayus == "DBO" && Es(n, ".")) { i = n; continue; }
                        if (ddl && (c0 = Columna(i, sb)) >= 0) { i = c0; continue; }
                        if (mayus == "DEFAULT" && Es(n, "VALUES")) { sb.Append("() VALUES ()"); i = n; continue; }
                        if (mayus == "TOP")
                        {
                            if (Es(n, "(")) { int c = Cierre(n); limites[limites.Count - 1] = Rango(n + 1, c).Trim(); i = c; }
                            else { limites[limites.Count - 1] = t[n].Texto; i = n; }
                            continue;
                        }
                        if (mayus == "WITH" && Es(n, "(") && EsSugerencia(Sig(n + 1))) { i = Cierre(n); continue; }
                        if (Es(n, "(") && EsSugerencia(Sig(n + 1)) && mayus != "WITH" && EsNombre(Ant(i - 1))) { sb.Append(k.Texto); i = Cierre(n); continue; }
                        if (Es(n, "("))
                        {
                            string f = Funcion(mayus, i, n);
                            if (f != null) { sb.Append(f); i = Cierre(n); continue; }
                        }
                        if (mayus == "SUM") s.Suma = true;
                        sb.Append(k.Texto);
                        continue;
                    default:
                        sb.Append(k.Texto);
                        continue;
                }
            }
            if (limites[0] != null) sb.Append(" LIMIT ").Append(limites[0]);
            return sb.ToString();
        }

        /// <summary>
        /// In CREATE/ALTER TABLE: a SQL Server column type after a column name becomes MariaDB's, IDENTITY
        /// becomes AUTO_INCREMENT; storage clauses (CLUSTERED, ON [PRIMARY], WITH (...)) and default names go.
        /// Returns the last token it consumed, or -1 when the token at i is written as usual.
        /// </summary>
        int Columna(int i, StringBuilder sb)
        {
            string x = t[i].Valor.ToUpperInvariant();
            int n = Sig(i + 1), fin = Es(n, "(") ? Cierre(n) : i;
            string medida = fin > i ? Rango(n + 1, fin).Trim().ToUpperInvariant() : null;
            if (x == "CLUSTERED" || x == "NONCLUSTERED") return i;
            if (x == "IDENTITY") { sb.Append("AUTO_INCREMENT"); return fin; }
            if ((x == "ON" || x == "TEXTIMAGE_ON") && n < t.Count && t[n].Valor.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) return n;
            if (x == "WITH" && fin > i) return fin;
            if (x == "CONSTRAINT" && Es(Sig(n + 1), "DEFAULT")) return n;
            int a = Ant(i - 1);
            if (!EsNombre(a) || Es(Ant(a - 1), "CONSTRAINT")) return -1;
            string tipo;
            switch (x)
            {
                case "INT": case "BIGINT": case "SMALLINT": case "DECIMAL": case "NUMERIC": case "DATE": case "FLOAT": tipo = x + (medida != null ? "(" + medida + ")" : ""); break;
                case "TINYINT": tipo = "TINYINT UNSIGNED"; break;
                // TINYINT(1) keeps whatever number is stored, so 5 stays 5, while a SQL Server bit
                // column stores any nonzero value as 1.
                case "BIT": tipo = "TINYINT(1)"; break;
                case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": tipo = medida == "MAX" ? "LONGTEXT" : x.TrimStart('N') + "(" + (medida ?? "1") + ")"; break;
                case "NTEXT": case "TEXT": case "XML": tipo = "LONGTEXT"; break;
                case "DATETIME": case "SMALLDATETIME": tipo = "DATETIME(3)"; break;
                case "DATETIME2": tipo = "DATETIME(6)"; break;
                case "TIME": tipo = "TIME(6)"; break;
                case "MONEY": tipo = "DECIMAL(19,4)"; break;
                case "REAL": tipo = "FLOAT"; break;
                case "UNIQUEIDENTIFIER": tipo = "CHAR(36)"; break;
                case "VARBINARY": case "BINARY": tipo = medida == "MAX" ? "LONGBLOB" : x + "(" + (medida ?? "1") + ")"; break;
                case "IMAGE": tipo = "LONGBLOB"; break;
                default: return -1;
            }
            sb.Append(tipo);
            return fin;
        }

        bool EsSugerencia(int i)
        {
            return i < t.Count && t[i].Clase == Clase.Nombre && Array.IndexOf(new[] { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "READCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "INDEX" }, t[i].Texto.ToUpperInvariant()) >= 0;
        }

        /// <summary>The MariaDB form of a T-SQL function call, or null when it is written the same.</summary>
        string Funcion(string nombre, int i, int abre)
        {
            int cierra = Cierre(abre);
            List<int[]> args = Argumentos(abre, cierra);
            Func<int, string> arg = x => Rango(args[x][0], args[x][1]).Trim();
            string sql;
            TdsType pista = null;
            switch (nombre)
            {
                case "CONVERT":
                    sql = Convertir(arg(1), args[0][0], args[0][1], out pista);
                    break;
                case "CAST":
                    int como = abre + 1;
                    for (int nivel = 0; como < cierra && !(nivel == 0 && Es(como, "AS")); como++)
                    {
                        if (Es(como, "(")) nivel++;
                        if (Es(como, ")")) nivel--;
                    }
                    sql = Convertir(Rango(abre + 1, como).Trim(), como + 1, cierra, out pista);
                    break;
                case "COUNT": case "COUNT_BIG":
                    sql = "COUNT(" + Rango(abre + 1, cierra) + ")";
                    pista = TdsType.Int(nombre == "COUNT" ? 4 : 8);
                    break;
                case "DATEADD":
                    string u = Unidad(arg(0));
                    sql = u == "MS" ? "DATE_ADD(" + arg(2) + ", INTERVAL (" + arg(1) + ") * 1000 MICROSECOND)" : "DATE_ADD(" + arg(2) + ", INTERVAL (" + arg(1) + ") " + u + ")";
                    break;
                case "DATEDIFF":
                    u = Unidad(arg(0));
                    string a = arg(1), b = arg(2);
                    // Only DAY, YEAR and MONTH count the boundaries crossed, as SQL Server's
                    // DATEDIFF does. Other units go to TIMESTAMPDIFF, which counts whole units, so
                    // HOUR from 10:59 to 11:01 gives 0 here and 1 in SQL Server.
                    if (u == "DAY") sql = "DATEDIFF(" + b + ", " + a + ")";
                    else if (u == "YEAR") sql = "(YEAR(" + b + ") - YEAR(" + a + "))";
                    else if (u == "MONTH") sql = "((YEAR(" + b + ") - YEAR(" + a + ")) * 12 + MONTH(" + b + ") - MONTH(" + a + "))";
                    else if (u == "MS") sql = "(TIMESTAMPDIFF(MICROSECOND, " + a + ", " + b + ") DIV 1000)";
                    else sql = "TIMESTAMPDIFF(" + u + ", " + a + ", " + b + ")";
                    pista = TdsType.Int(4);
                    break;
                case "DATEPART":
                    string p = arg(0).ToUpperInvariant();
                    u = Unidad(p);
                    // DAYOFWEEK always numbers Sunday as 1, which matches SQL Server only under
                    // its default SET DATEFIRST 7. A SET DATEFIRST sent by the client is dropped
                    // as a statement with nothing to do.
                    if (p == "WEEKDAY" || p == "DW") sql = "DAYOFWEEK(" + arg(1) + ")";
                    else if (p == "DAYOFYEAR" || p == "DY" || p == "Y") sql = "DAYOFYEAR(" + arg(1) + ")";
                    else if (u == "MS") sql = "FLOOR(MICROSECOND(" + arg(1) + ") / 1000)";
                    else sql = "EXTRACT(" + u + " FROM " + arg(1) + ")";
                    pista = TdsType.Int(4);
                    break;
                case "GETDATE": case "CURRENT_TIMESTAMP": sql = "NOW(3)"; pista = TdsType.DateTime(); break;
                case "GETUTCDATE": sql = "UTC_TIMESTAMP(3)"; pista = TdsType.DateTime(); break;
                case "SYSDATETIME": sql = "NOW(6)"; pista = TdsType.DateTime(); break;
                case "SCOPE_IDENTITY": sql = "LAST_INSERT_ID()"; break;
                case "ISNULL": sql = "IFNULL(" + arg(0) + ", " + arg(1) + ")"; break;
                case "LEN": sql = "CHAR_LENGTH(RTRIM(" + arg(0) + "))"; pista = TdsType.Int(4); break;
                case "DATALENGTH": sql = "OCTET_LENGTH(" + arg(0) + ")"; pista = TdsType.Int(4); break;
                case "CHARINDEX": sql = "LOCATE(" + Rango(abre + 1, cierra) + ")"; pista = TdsType.Int(4); break;
                case "NEWID": sql = "UUID()"; break;
                case "REPLICATE": sql = "REPEAT(" + Rango(abre + 1, cierra) + ")"; break;
                case "ATN2": sql = "ATAN2(" + Rango(abre + 1, cierra) + ")"; break;
                case "SQUARE": sql = "POWER(" + arg(0) + ", 2)"; break;
                default: return null;
            }
            int alias = Sig(cierra + 1);
            if (Es(alias, "AS")) alias = Sig(alias + 1);
            // The type is reported for the alias only where it names the outermost column of that name.
            int nivelMinimo;
            if (pista != null && EsNombre(alias) && nivelAlias.TryGetValue(t[alias].Valor, out nivelMinimo) && nivelMinimo == niveles[alias]) s.Tipos[t[alias].Valor] = pista;
            return sql;
        }

        static string Unidad(string parte)
        {
            switch (parte.ToUpperInvariant())
            {
                case "YEAR": case "YY": case "YYYY": return "YEAR";
                case "QUARTER": case "QQ": case "Q": return "QUARTER";
                case "MONTH": case "MM": case "M": return "MONTH";
                case "WEEK": case "WK": case "WW": return "WEEK";
                case "HOUR": case "HH": return "HOUR";
                case "MINUTE": case "MI": case "N": return "MINUTE";
                case "SECOND": case "SS": case "S": return "SECOND";
                case "MILLISECOND": case "MS": return "MS";
                case "MICROSECOND": case "MCS": return "MICROSECOND";
                // Any part not listed becomes DAY. That includes NANOSECOND or ISO_WEEK, which SQL
                // Server accepts, and a misspelt part, which SQL Server rejects.
                default: return "DAY";
            }
        }

        /// <summary>CONVERT/CAST to a SQL Server type [a, b): the MariaDB CAST and the column type to report.</summary>
        string Convertir(string expr, int a, int b, out TdsType pista)
        {
            a = Sig(a);
            string tipo = t[a].Valor.ToUpperInvariant();
            List<string> medidas = new List<string>();
            int abre = Sig(a + 1);
            if (Es(abre, "(") && abre < b) foreach (int[] r in Argumentos(abre, Cierre(abre))) medidas.Add(Rango(r[0], r[1]).Trim().ToUpperInvariant());
            long largo = medidas.Count == 0 ? 30 : medidas[0] == "MAX" ? 0 : long.Parse(medidas[0], CultureInfo.InvariantCulture);
            switch (tipo)
            {
                case "INT": pista = TdsType.Int(4); return "CAST(" + expr + " AS SIGNED)";
                case "BIGINT": pista = TdsType.Int(8); return "CAST(" + expr + " AS SIGNED)";
                case "SMALLINT": pista = TdsType.Int(2); return "CAST(" + expr + " AS SIGNED)";
                case "TINYINT": pista = TdsType.Int(1); return "CAST(" + expr + " AS UNSIGNED)";
                case "BIT": pista = TdsType.Bit(); return "((" + expr + ") <> 0)";
                case "DECIMAL": case "NUMERIC":
                    int pr = medidas.Count > 0 ? int.Parse(medidas[0]) : 18, es = medidas.Count > 1 ? int.Parse(medidas[1]) : 0;
                    pista = TdsType.Decimal(pr, es);
                    // A precision above 65 is cut to MariaDB's maximum while the reported type
                    // keeps the requested value. SQL Server itself rejects any precision above 38.
                    return "CAST(" + expr + " AS DECIMAL(" + Math.Min(pr, 65) + "," + es + "))";
                case "MONEY": case "SMALLMONEY": pista = TdsType.Decimal(19, 4); return "CAST(" + expr + " AS DECIMAL(19,4))";
                case "FLOAT": pista = TdsType.Float(8); return "CAST(" + expr + " AS DOUBLE)";
                // REAL is cast to DOUBLE, so the value is not rounded to single precision as SQL
                // Server's 4-byte real is, even though a 4-byte float is reported.
                case "REAL": pista = TdsType.Float(4); return "CAST(" + expr + " AS DOUBLE)";
                // All three are cast to three fractional digits. SQL Server rounds datetime to
                // steps of about 3 ms, rounds smalldatetime to the minute, and keeps up to seven
                // digits in datetime2.
                case "DATETIME": case "SMALLDATETIME": case "DATETIME2": pista = TdsType.DateTime(); return "CAST(" + expr + " AS DATETIME(3))";
                case "DATE": pista = TdsType.Date(); return "CAST(" + expr + " AS DATE)";
                case "TIME": pista = TdsType.Time(); return "CAST(" + expr + " AS TIME(6))";
                case "VARBINARY": case "BINARY": case "IMAGE": pista = TdsType.VarBinary(largo); return "CAST(" + expr + " AS BINARY)";
                case "UNIQUEIDENTIFIER": pista = TdsType.NVarChar(36); return "CAST(" + expr + " AS CHAR)";
                default: pista = TdsType.NVarChar(largo); return "CAST(" + expr + " AS CHAR)";
            }
        }

        /// <summary>True when the '+' at i joins strings (MariaDB's '+' is numeric only; '||' concatenates).</summary>
        bool Concatena(int i)
        {
            int iz = Ant(i - 1), de = Sig(i + 1);
            if (iz < 0 || de >= t.Count) return false;
            if (t[iz].Es(")"))
            {
                int abre = Apertura(iz), f = Ant(abre - 1);
                if (EsCadena(f >= 0 && t[f].Clase == Clase.Nombre && !EsPalabra(t[f].Texto) ? f : abre)) return true;
            }
            else
            {
                int col = iz;
                if (EsNombre(iz) && Es(Ant(iz - 1), ".")) col = Ant(Ant(iz - 1) - 1);
                if (EsCadena(col)) return true;
            }
            return EsCadena(de);
        }

        /// <summary>True when the operand starting at i (a literal, parameter, column, call or group) is a string.</summary>
        bool EsCadena(int i)
        {
            if (i < 0 || i >= t.Count) return false;
            Token k = t[i];
            int n = Sig(i + 1);
            if (k.Clase == Clase.Cadena) return true;
            if (k.Clase == Clase.Variable)
            {
                Parametro p = parametros.Find(x => x.Nombre.Equals(k.Texto, StringComparison.OrdinalIgnoreCase));
                return p != null && (p.Valor is string || p.Tipo != null && Array.IndexOf(new byte[] { 0xE7, 0xA7, 0xEF, 0xAF, 0x63, 0x23, 0xF1 }, p.Tipo.Tipo) >= 0);
            }
            if (k.Es("("))
            {
                int c = Cierre(i), nivel = 0;
                for (int j = i + 1; j < c; j++)
                {
                    if (t[j].Es("(")) nivel++;
                    else if (t[j].Es(")")) nivel--;
                    else if (nivel == 0 && t[j].Es("+") && Concatena(j)) return true;
                }
                return EsCadena(Sig(i + 1));
            }
            if (k.Clase == Clase.Nombre && Es(n, "("))
            {
                string f = k.Texto.ToUpperInvariant();
                if (f == "CONVERT" || f == "CAST")
                {
                    int c = Cierre(n);
                    for (int j = n + 1; j < c; j++)
                        if (t[j].Clase == Clase.Nombre && Array.IndexOf(new[] { "NVARCHAR", "VARCHAR", "NCHAR", "CHAR", "NTEXT", "TEXT", "XML" }, t[j].Texto.ToUpperInvariant()) >= 0) return true;
                    return false;
                }
                if (f == "ISNULL" || f == "COALESCE") return EsCadena(Sig(n + 1));
                return Array.IndexOf(new[] { "SUBSTRING", "LEFT", "RIGHT", "LTRIM", "RTRIM", "UPPER", "LOWER", "REPLACE", "REPLICATE", "SPACE", "STUFF", "REVERSE", "CHAR", "NCHAR", "CONCAT" }, f) >= 0;
            }
            if (!EsNombre(i)) return false;
            string tabla = null, columna = k.Valor;
            if (Es(n, ".") && EsNombre(Sig(n + 1)))
            {
                columna = t[Sig(n + 1)].Valor;
                alias.TryGetValue(k.Valor, out tabla);
            }
            Dictionary<string, string> columnas;
            string tipo;
            if (tabla != null && esquema.TryGetValue(tabla, out columnas) && columnas.TryGetValue(columna, out tipo)) return EsTexto(tipo);
            foreach (string x in alias.Values)
                if (esquema.TryGetValue(x, out columnas) && columnas.TryGetValue(columna, out tipo)) return EsTexto(tipo);
            foreach (Dictionary<string, string> x in esquema.Values)
                if (x.TryGetValue(columna, out tipo)) return EsTexto(tipo);
            return false;
        }

        static bool EsTexto(string tipo)
        {
            return tipo.EndsWith("char") || tipo.EndsWith("text") || tipo == "enum" || tipo == "set";
        }
    }
}
