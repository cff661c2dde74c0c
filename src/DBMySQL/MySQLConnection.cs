/*
 * Builds connections to the pensiones database from host, port and credentials, and runs single
 * statements on them. connection stores its arguments in fields only to build the string, so the
 * object reflects the server asked for last. Each executeNonQuery opens the connection, runs one
 * statement and closes it again.
 */
using MySql.Data.MySqlClient;

namespace BoleteraPrirenix.DBMySQL
{
    public class MySQLConnection
    {
        private string ip = "";
        private string port = "";
        private string username = "";
        private string password = "";

        public string sqlStringConnection
        {
            get
            {
                return $"datasource={this.ip};port={this.port};username={this.username};password={this.password};database=pensiones;";
            }
        }

        /// <summary>
        /// Returns a new, closed connection on each call; opening it is left to the caller.
        /// </summary>
        public MySqlConnection connection(string ip, string port, string username, string password)
        {
            this.ip = ip;
            this.port = port;
            this.username = username;
            this.password = password;

            return new MySqlConnection(this.sqlStringConnection);
        }

        /// <summary>
        /// Opens the connection, runs the statement and closes it again, also on failure, so the
        /// connection must come in closed. Returns false on any failure instead of throwing.
        /// </summary>
        public bool executeNonQuery(MySqlConnection con, string query)
        {
            MySqlCommand command = new MySqlCommand(query, con);
            command.CommandTimeout = 60;

            try
            {
                con.Open();

                // ExecuteReader runs the statement; the returned reader is never read and is ended
                // when the connection closes.
                command.ExecuteReader();

                con.Close();

                return true;
            }
            catch
            {
                con.Close();
            }

            return false;
        }

        /// <summary>
        /// Works like the overload above, but binds the given parameters first; passing none
        /// behaves the same.
        /// </summary>
        public bool executeNonQuery(MySqlConnection con, string query, params MySqlParameter[] parameters)
        {
            MySqlCommand command = new MySqlCommand(query, con);
            command.CommandTimeout = 60;
            command.Parameters.AddRange(parameters);

            try
            {
                con.Open();

                command.ExecuteReader();

                con.Close();

                return true;
            }
            catch
            {
                con.Close();
            }

            return false;
        }
    }
}
