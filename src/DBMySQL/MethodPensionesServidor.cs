/*
 * Reads and rewrites the pass table in MySQL through MySQLConnection. Each public method builds a
 * new connection from the ConfiguracionServidor fields and stores it in mSql, so overlapping calls
 * on one instance would overwrite each other's connection. Errors are caught and become "no
 * valido", an empty or partial list, "None" or false.
 */
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;

namespace BoleteraPrirenix.DBMySQL
{
    public class MethodPensionesServidor
    {
        private MySQLConnection db = new MySQLConnection();
        /// <summary>
        /// Holds the most recent call's connection; every method replaces it before use.
        /// </summary>
        private MySqlConnection mSql = new MySqlConnection();

        /// <summary>
        /// With validarVehiculoAdentro off, any matching row gives "valida". With it on, the first
        /// row decides: "adentro" when already adentro, otherwise the result of setting it adentro.
        /// No rows or an exception give "no valido".
        /// </summary>
        public string revisarPension(string pension, ConfiguracionServidor serv)
        {
            string sql = "SELECT estado FROM b9310_pensiones WHERE pension = @pension";

            this.mSql = this.db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            MySqlCommand command = new MySqlCommand(sql, this.mSql);
            command.CommandTimeout = 60;
            command.Parameters.AddWithValue("@pension", pension);

            try
            {
                this.mSql.Open();
                MySqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    if (serv.validarVehiculoAdentro)
                    {
                        while (reader.Read())
                        {
                            if (reader.GetString(0) != "adentro")
                            {
                                // The open reader holds the connection, so it is closed before
                                // executeNonQuery reopens it for the update.
                                this.mSql.Close();

                                string query = "UPDATE b9310_pensiones SET estado='adentro' WHERE pension = @pension";

                                // Updates every row with this pass name, not only the row that was
                                // read.
                                return this.db.executeNonQuery(this.mSql, query, new MySqlParameter("@pension", pension)) ? "valida" : "no valido";
                            }
                            else
                            {
                                return "adentro";
                            }
                        }
                    }
                    else
                    {
                        return "valida";
                    }

                    this.mSql.Close();

                    return "no valido";
                }
            }
            catch
            {
                return "no valido";
            }
            finally
            {
                // Whatever the result, the connection goes back closed.
                this.mSql.Close();
            }

            // Reached when the query returns no rows.
            return "no valido";
        }

        /// <summary>
        /// On any error, such as an idPension that does not parse as an int, it returns the rows
        /// read so far, possibly none.
        /// </summary>
        public List<TBPensionesServidor> obtPensiones(ConfiguracionServidor serv)
        {
            List<TBPensionesServidor> l = new List<TBPensionesServidor>();

            string sql = $"SELECT * FROM b9310_pensiones";

            this.mSql = this.db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            MySqlCommand command = new MySqlCommand(sql, this.mSql);
            command.CommandTimeout = 60;

            try
            {
                this.mSql.Open();
                MySqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        l.Add(new TBPensionesServidor(int.Parse(reader["idPension"].ToString()), reader["pension"].ToString(), reader["estado"].ToString()));
                    }
                }
            }
            catch
            {

            }
            finally
            {
                this.mSql.Close();
            }

            return l;
        }

        /// <summary>
        /// Returns the count as text: "" when no row is read and "None" on error.
        /// </summary>
        public string obtCantPensiones(ConfiguracionServidor serv)
        {
            string cant = "";

            string sql = $"SELECT COUNT(*) FROM b9310_pensiones";

            this.mSql = this.db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            MySqlCommand command = new MySqlCommand(sql, this.mSql);
            command.CommandTimeout = 60;

            try
            {
                this.mSql.Open();
                MySqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        cant = reader.GetString(0);
                    }
                }
            }
            catch
            {
                this.mSql.Close();
                return "None";
            }

            this.mSql.Close();

            return cant;
        }

        /// <summary>
        /// Replaces the whole pass table with the given list. Returns false on any error, including
        /// a delete or insert that fails, which may leave the table partly filled.
        /// </summary>
        public bool guardarInfo(List<string> pensiones, ConfiguracionServidor serv)
        {
            this.mSql = this.db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            try
            {
                // Deletion runs only when rows exist; a count of "" or "None" makes int.Parse
                // throw, and the catch turns that into false.
                if (int.Parse(this.obtCantPensiones(serv)) > 0 && !this.eliminarInfo(serv))
                {
                    return false;
                }

                // Each insert opens and closes mSql, which by this point is the connection that
                // the count or the delete left closed.
                foreach (string pension in pensiones)
                {
                    // The first and third columns get '' and the second gets the pass, so this
                    // depends on the table's column order; duplicates in the list become separate
                    // rows.
                    if (!this.db.executeNonQuery(this.mSql, "INSERT INTO b9310_pensiones VALUES ('', @pension, '')", new MySqlParameter("@pension", pension)))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every row with a positive idPension.
        /// </summary>
        private bool eliminarInfo(ConfiguracionServidor serv)
        {
            this.mSql = this.db.connection(serv.ipServidor, serv.portServidor, serv.username, serv.password);

            try
            {
                string query = "DELETE FROM b9310_pensiones WHERE idPension > 0";
                return this.db.executeNonQuery(this.mSql, query);
            }
            catch
            {
                return false;
            }
        }
    }
}
