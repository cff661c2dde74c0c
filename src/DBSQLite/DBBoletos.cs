/*
 * Keeps a local SQLite file, boletos.db, holding issued tickets, pension names, license keys and a
 * single settings row, and offers the ticket queries over it. Every method opens its own
 * connection through connection(), uses it for one statement and disposes it, so no connection is
 * shared between calls. createTables must run before any query on a fresh install; it builds the
 * four tables and seeds the license and settings rows only when the file is missing. Inserting a
 * ticket also bumps the pulsos counter in the settings row through MethodConfiguracion, so two
 * tables are written one after the other.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using BoleteraPrirenix.DBSQLite.TBConfiguracion;

namespace BoleteraPrirenix.DBSQLite
{
    public class DBBoletos
    {
        /// <summary>
        /// Relative path, so the file lives in the process's current working directory;
        /// createTables checks the same path.
        /// </summary>
        public string nameDatabase { get { return @"boletos.db"; } }

        /// <summary>
        /// Returns the connection opened; an open failure is thrown to the caller with its own
        /// cause.
        /// </summary>
        public SQLiteConnection connection()
        {
            // The connection is created but not yet open; if Open succeeds, ownership passes to
            // the caller, who must dispose it.
            SQLiteConnection connection = new SQLiteConnection(getDataSource());
            try
            {
                connection.Open();
            }
            catch
            {
                // Releases the unopened connection before the original exception propagates
                // unchanged.
                connection.Dispose();
                throw;
            }
            return connection;
        }

        private string getDataSource()
        {
            // SQLite creates the file on the first open if it does not exist yet.
            return String.Format(@"Data Source = {0}; Version=3;New=True;Compress=True;", nameDatabase);
        }

        public void createTables()
        {
            // The existence of the file is the only guard: once boletos.db exists nothing here
            // runs again, even if a table inside it is missing. Because connection() creates the
            // file on open, any query run before this call on a fresh install leaves an empty file
            // and this setup is skipped.
            if (!(File.Exists(nameDatabase)))
            {
                string sql = @"CREATE TABLE boletos (id INTEGER PRIMARY KEY AUTOINCREMENT, idBoleto TEXT,dateTimeBoleto TEXT,folio INTEGER)";
                string sql2 = @"CREATE TABLE pensiones (idPension INTEGER PRIMARY KEY AUTOINCREMENT,nombrePension TEXT)";
                // licencias has no key column; obtEstadoLicencia reads its last row.
                string sql3 = @"CREATE TABLE licencias (licencia TEXT,esValida TINYINT)";
                // The column order here is the positional order that sql6 fills, so a new column
                // needs a value at the same place in sql6 and a read in obtConfiguracion.
                string sql4 = @"CREATE TABLE configuracion (idConfiguracion INTEGER PRIMARY KEY NOT NULL,
                                                            conexionPlcPuerto TEXT,
                                                            conexionPlcBaudrate TEXT,
                                                            conexionImpresoraPuerto TEXT,
                                                            conexionImpresoraBaudrate TEXT,
                                                            boletoNombre TEXT,
                                                            boletoDireccion TEXT,
                                                            boletoLeyenda TEXT,
                                                            generalCodigo TEXT,
                                                            generalSerie VARCHAR(1),
                                                            generalMonitorearTomaBoleto TINYINT,
                                                            generalMonitorearEstadoPapel TINYINT,
                                                            generalTiempoBoleto INTEGER,
                                                            generalRelevador TEXT,
                                                            generalTipoImpresora TEXT,
                                                            generalImpresoraNombre TEXT,
                                                            generalTamPapel INTEGER,
                                                            generalAnchoPapel INTEGER,
                                                            generalTamFont INTEGER,
                                                            generalTamCodigo INTEGER,
                                                            generalIniciarAutomaticamente TINYINT,
                                                            generalActivarSonido TINYINT,
                                                            generalRutaImagen TEXT,
                                                            generalAnchoImagen INTEGER,
                                                            generalAltoImagen INTEGER,
                                                            generalTipoPension TEXT,
                                                            servidorIpServidor TEXT,
                                                            servidorPuerto TEXT,
                                                            servidorUsuario TEXT,
                                                            servidorContrasena TEXT,
                                                            validarVehiculoAdentro TINYINT,
                                                            pulsos INTEGER,
                                                            usarServidorWeb TINYINT,
                                                            regMovPensiones TINYINT,
                                                            tiempoSubirBarrera INT,
                                                            validarEspacios TINYINT,
                                                            imprimirBoletoDosVeces TINYINT,
                                                            mostrarNumeroCodigo TINYINT,
                                                            mostrarBotonImprimirVirtual TINYINT)";
                // Seeds one license row with esValida 0, so obtEstadoLicencia reports false until
                // validarLicencia is given a key equal to this row's, ignoring case.
                string sql5 = @"INSERT INTO licencias VALUES ('XXXXX-XXXXX-XXXXX-XXXXX-XXXXX', 0)";
                // Seeds the only settings row, idConfiguracion 1, which every configuration query
                // and update targets; values follow sql4's column order, so 150 and 315 land in
                // generalTamPapel and generalAnchoPapel and pulsos starts at 0. In this regular
                // string \n becomes a real line break and \\ a single backslash.
                string sql6 = "INSERT INTO configuracion VALUES (1,'COM4', '9600','COM2', '115200','Prirenix', 'Calle Ejemplo #100, Col. Centro, Ciudad Ejemplo.', 'No nos hacemos responsables de nada.\nNo nos hacemos responsables de nada.\n','qr', 'A', 0, 0, 0, 'Relevador 1', 'COM', 'POS104', 150, 315, 10, 100, 0, 0, 'images\\logo.png', 100, 25, 'local', '127.0.0.1', '3306', 'root', '', 0, 0, 0, 0, 0, 0, 0, 1, 0)";

                // Each call opens and disposes its own connection; the inserts must come after the
                // CREATE statements of their tables.
                executeNonQuery(sql);
                System.Threading.Thread.Sleep(50);
                executeNonQuery(sql2);
                System.Threading.Thread.Sleep(50);
                executeNonQuery(sql3);
                System.Threading.Thread.Sleep(50);
                executeNonQuery(sql4);
                System.Threading.Thread.Sleep(50);
                executeNonQuery(sql5);
                System.Threading.Thread.Sleep(50);
                executeNonQuery(sql6);
            }
        }

        /// <summary>
        /// Runs one statement on its own connection and returns the row count that ExecuteNonQuery
        /// reports.
        /// </summary>
        public int executeNonQuery(string sql)
        {
            // The connection and the command are released even when the command fails.
            using (SQLiteConnection connection = this.connection())
            using (SQLiteCommand com = new SQLiteCommand(connection))
            {
                com.CommandText = sql;
                return com.ExecuteNonQuery();
            }
        }

        public int executeNonQuery(string sql, Dictionary<string, object> parametros)
        {
            using (SQLiteConnection connection = this.connection())
            using (SQLiteCommand com = new SQLiteCommand(connection))
            {
                com.CommandText = sql;
                if (parametros != null)
                {
                    foreach (KeyValuePair<string, object> parametro in parametros)
                    {
                        com.Parameters.AddWithValue(parametro.Key, parametro.Value);
                    }
                }
                return com.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Stores one ticket, then counts it in the settings row's pulsos.
        /// </summary>
        public void insertInfo(string idBoleto, string dateTimeBoleto, int folio)
        {
            TBConfiguracion.MethodConfiguracion mConfig = new TBConfiguracion.MethodConfiguracion();
            // Passing null for id lets AUTOINCREMENT assign the next id; the other three values
            // follow the column order of boletos.
            string sql = @"INSERT INTO boletos VALUES(null,@idBoleto,@dateTimeBoleto,@folio)";
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("@idBoleto", idBoleto);
            parametros.Add("@dateTimeBoleto", dateTimeBoleto);
            parametros.Add("@folio", folio);
            this.executeNonQuery(sql, parametros);

            // Read and write of the counter: if pulsos is 7 the update writes "8". deleteTickets
            // never resets it, so it keeps counting across deletions.
            int contPulsos = mConfig.obtPulsos();
            Dictionary<string, string> myDic = new Dictionary<string, string>();
            myDic.Add("pulsos", (contPulsos + 1).ToString());
            mConfig.updateConf(myDic);
        }

        /// <summary>
        /// Returns every ticket row, or null rather than an empty list when the table has no rows,
        /// so callers must check for null.
        /// </summary>
        public IEnumerable<TBBoletos> getData()
        {
            SQLiteConnection connection = this.connection();
            List<TBBoletos> boletos = new List<TBBoletos>();
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM boletos", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Each column is read as text and parsed; DateTime.Parse follows
                                // the current culture, and a value it cannot read throws out of
                                // this method.
                                boletos.Add(new TBBoletos()
                                {
                                    id = Convert.ToInt32(reader["id"].ToString()),
                                    boleto = reader["idBoleto"].ToString(),
                                    dateTimeBoleto = DateTime.Parse(reader["dateTimeBoleto"].ToString()),
                                    folio = Convert.ToInt32(reader["folio"].ToString())
                                });
                            }
                        }
                        else
                        {
                            // Returning from inside the using blocks still disposes the reader,
                            // command and connection.
                            connection.Close();
                            return null;
                        }
                    }
                }
                connection.Close();
            }
            return boletos;
        }

        /// <summary>
        /// desde and hasta are date strings; the filter compares text, since the column is TEXT and
        /// the parameters are strings, so stored values must share their format for the range to
        /// hold.
        /// </summary>
        public IEnumerable<TBBoletos> getData(string desde, string hasta)
        {
            SQLiteConnection connection = this.connection();
            List<TBBoletos> boletos = new List<TBBoletos>();

            // Equal dates become a full-day range: both D give 'D 00:00:00' to 'D 23:59:59'.
            // Otherwise only hasta is stretched to the end of its day; a bare desde already sorts
            // before every timestamp that starts with it.
            if (desde == hasta)
            {
                hasta += " 23:59:59";
                desde += " 00:00:00";
            }
            else
            {
                hasta += " 23:59:59";
            }

            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM boletos WHERE dateTimeBoleto BETWEEN @desde AND @hasta", connection))
                {
                    command.Parameters.AddWithValue("@desde", desde);
                    command.Parameters.AddWithValue("@hasta", hasta);
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                boletos.Add(new TBBoletos()
                                {
                                    id = Convert.ToInt32(reader["id"].ToString()),
                                    boleto = reader["idBoleto"].ToString(),
                                    dateTimeBoleto = DateTime.Parse(reader["dateTimeBoleto"].ToString()),
                                    folio = Convert.ToInt32(reader["folio"].ToString())
                                });
                            }
                        }
                        else
                        {
                            connection.Close();
                            // As in getData(), an empty result is null.
                            return null;
                        }
                    }
                }
                connection.Close();
            }
            return boletos;
        }

        /// <summary>
        /// COUNT(*) yields one row, so the loop assigns total once; an empty table gives 0.
        /// </summary>
        public int getCountTickets()
        {
            SQLiteConnection connection = this.connection();
            int total = 0;
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM boletos", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            while (reader.Read())
                            {
                                total = Convert.ToInt32(reader.GetValue(0));
                            }
                        }
                    }
                }
                connection.Close();
            }
            return total;
        }

        /// <summary>
        /// Counts with the same range rules as getData(desde, hasta); no matches give 0 rather than
        /// null.
        /// </summary>
        public int getCountTickets(string desde, string hasta)
        {
            SQLiteConnection connection = this.connection();
            int total = 0;

            if (desde == hasta)
            {
                hasta += " 23:59:59";
                desde += " 00:00:00";
            }
            else
            {
                hasta += " 23:59:59";
            }

            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM boletos WHERE dateTimeBoleto BETWEEN @desde AND @hasta", connection))
                {
                    command.Parameters.AddWithValue("@desde", desde);
                    command.Parameters.AddWithValue("@hasta", hasta);
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            while (reader.Read())
                            {
                                total = Convert.ToInt32(reader.GetValue(0));
                            }
                        }
                    }
                }
                connection.Close();
            }
            return total;
        }

        /// <summary>
        /// Returns the folio of the row with the highest id, the last one inserted, or 0 when the
        /// table is empty.
        /// </summary>
        public int getFolio()
        {
            SQLiteConnection connection = this.connection();
            int folio = 0;
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM boletos ORDER BY id DESC LIMIT 1", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                folio = Convert.ToInt32(reader["folio"].ToString());
                            }
                        }
                        else
                        {
                            connection.Close();
                            return folio;
                        }
                    }
                }
                connection.Close();
            }
            return folio;
        }

        /// <summary>
        /// Empties boletos; the AUTOINCREMENT sequence and the pulsos counter are left as they are,
        /// so new ids keep rising after a delete.
        /// </summary>
        public void deleteTickets()
        {
            string sql = "DELETE FROM boletos";
            this.executeNonQuery(sql);
        }
    }
}
