/*
 * Manages the list of pension names kept in the pensiones table of boletos.db through DBBoletos.
 * guardarPensiones replaces the stored list as a whole, pensiones and contPensiones read it back,
 * and validarPension checks whether a given name is in it. Each method opens its own connection,
 * so the calls share nothing but the database file.
 */
using System.Collections.Generic;
using BoleteraPrirenix.DBSQLite;
using System.Data.SQLite;

namespace BoleteraPrirenix.DBSQLite.TBPensiones
{
    public class MethodPensiones
    {
        DBBoletos db = new DBBoletos();
        /// <summary>
        /// Counts by reading every row rather than with COUNT(*); an empty table gives 0.
        /// </summary>
        public int contPensiones()
        {
            SQLiteConnection connection = db.connection();
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM pensiones", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            int cont = 0;
                            while (reader.Read())
                            {
                                cont++;
                            }
                            connection.Close();

                            return cont;
                        }
                        else
                        {
                            connection.Close();
                            return 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns names in the order SQLite yields them; an empty table gives an empty list, never
        /// null.
        /// </summary>
        public List<string> pensiones()
        {
            SQLiteConnection connection = db.connection();
            List<string> list = new List<string>();
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT nombrePension FROM pensiones", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                list.Add(reader["nombrePension"].ToString());
                            }
                        }
                        connection.Close();

                        return list;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the whole list: existing rows are deleted first, then each name is inserted
        /// with its own statement and connection. An empty list leaves the table empty, duplicate
        /// names are stored as separate rows, and a null list throws after the delete.
        /// </summary>
        public void guardarPensiones(List<string> pensiones)
        {
            if (contPensiones() > 0)
            {
                db.executeNonQuery("DELETE FROM pensiones");
            }

            foreach (string pension in pensiones)
            {
                Dictionary<string, object> parametros = new Dictionary<string, object>();
                parametros.Add("@pension", pension);
                // null for idPension lets AUTOINCREMENT number the row.
                db.executeNonQuery("INSERT INTO pensiones VALUES (null, @pension)", parametros);
            }
        }

        /// <summary>
        /// True when any stored name equals pension ignoring case; only the presence of a row is
        /// checked.
        /// </summary>
        public bool validarPension(string pension)
        {
            SQLiteConnection connection = db.connection();
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM pensiones WHERE nombrePension = @pension COLLATE NOCASE", connection))
                {
                    command.Parameters.AddWithValue("@pension", pension);
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            connection.Close();
                            return true;
                        }
                        connection.Close();

                        return false;
                    }
                }
            }
        }

    }

    public class TBPensiones
    {
        string idPension { get; set; }
        string nombrePension { get; set; }
    }
}
