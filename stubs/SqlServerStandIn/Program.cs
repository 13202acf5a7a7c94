// Stands for Microsoft SQL Server, which can't run here: listens where the server would and hands
// each client connection to a TdsSession, which answers in TDS and runs the work on MariaDB.
// Settings (environment): CFDI_SQL_PORT (14330) to listen on 127.0.0.1, CFDI_MARIADB_PORT (13306)
// of the MariaDB on 127.0.0.1, CFDI_STANDIN_TRACE=1 to print each rewritten statement.
// User, password and database come from each client's login.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main()
        {
            int puerto = Setting("CFDI_SQL_PORT", 14330);
            int puertoMariaDb = Setting("CFDI_MARIADB_PORT", 13306);
            TcpListener listener = new TcpListener(IPAddress.Loopback, puerto);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + puerto + ", MariaDB on 127.0.0.1:" + puertoMariaDb);
            while (true)
            {
                TcpClient cliente = listener.AcceptTcpClient();
                TdsSession sesion = new TdsSession(cliente, puertoMariaDb);
                new Thread(sesion.Run) { IsBackground = true }.Start();
            }
        }

        static int Setting(string nombre, int predeterminado)
        {
            string valor = Environment.GetEnvironmentVariable(nombre);
            return string.IsNullOrEmpty(valor) ? predeterminado : int.Parse(valor);
        }
    }
}
