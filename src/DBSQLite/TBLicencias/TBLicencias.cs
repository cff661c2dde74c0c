/*
 * Tracks the activation state of the license in the licencias table of boletos.db:
 * obtEstadoLicencia reports whether it is valid, and validarLicencia marks it valid when given a
 * matching key.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace BoleteraPrirenix.DBSQLite.TBLicencias
{
    public class MethodLicencias
    {
        DBBoletos db = new DBBoletos();

        /// <summary>
        /// Reads every row and keeps the esValida of the last one read; no rows means false, and a
        /// non-numeric esValida throws.
        /// </summary>
        public bool obtEstadoLicencia()
        {
            SQLiteConnection connection = new SQLiteConnection(db.connection());
            bool val = false;
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM licencias", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                val = Convert.ToBoolean(int.Parse(reader["esValida"].ToString()));
                            }
                            return val;
                        }
                        else
                        {
                            connection.Close();
                            return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The key compare ignores case; returns true when at least one row matched, including a
        /// key already valid, and false with no change otherwise.
        /// </summary>
        public bool validarLicencia(string licencia)
        {
            string sql = "UPDATE licencias SET esValida=1 WHERE licencia = @licencia COLLATE NOCASE";
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            parametros.Add("@licencia", licencia);
            if (db.executeNonQuery(sql, parametros) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public class TBLicencias
    {
        public string licencia { get; set; }
        public bool esValida { get; set; }
    }
}
