/*
 * Reads and writes the single settings row (idConfiguracion 1) of the local SQLite database
 * through DBBoletos, and defines TBConfiguracion as its in-memory shape. obtConfiguracion first
 * calls createTables, so it is the call that builds and seeds the database on a fresh install,
 * then copies every column into a TBConfiguracion, turning 0/1 columns into bools. updateConf
 * takes column names with string values, builds one UPDATE with numbered parameters and converts
 * values of listed numeric columns so they are stored as numbers. obtPulsos reads only the ticket
 * counter that DBBoletos.insertInfo increments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;

namespace BoleteraPrirenix.DBSQLite.TBConfiguracion
{
    public class MethodConfiguracion
    {
        //instancia para la base datos
        DBBoletos bd = new DBBoletos();

        /// <summary>
        /// When row 1 is missing, the returned object keeps its defaults: null strings, 0 and
        /// false. idConfiguracion is never filled, so it stays 0.
        /// </summary>
        public TBConfiguracion obtConfiguracion()
        {
            // Must come before bd.connection(), which would otherwise create an empty database
            // file and make createTables skip its setup.
            bd.createTables();
            SQLiteConnection connection = bd.connection();
            TBConfiguracion conf = new TBConfiguracion();
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM configuracion WHERE idConfiguracion == 1", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Text columns are copied as strings; a NULL column reads as an
                                // empty string.
                                conf.conexionPlcPuerto = reader["conexionPlcPuerto"].ToString();
                                conf.conexionPlcBaudrate = reader["conexionPlcBaudrate"].ToString();
                                conf.conexionImpresoraPuerto = reader["conexionImpresoraPuerto"].ToString();
                                conf.conexionImpresoraBaudrate = reader["conexionImpresoraBaudrate"].ToString();
                                conf.boletoNombre = reader["boletoNombre"].ToString();
                                conf.boletoDireccion = reader["boletoDireccion"].ToString();
                                conf.boletoLeyenda = reader["boletoLeyenda"].ToString();
                                conf.generalCodigo = reader["generalCodigo"].ToString();
                                conf.generalSerie = reader["generalSerie"].ToString();
                                // 0/1 columns go through int.Parse and then Convert.ToBoolean, so
                                // any nonzero number is true; a NULL or non-numeric value such as
                                // 'True' throws a FormatException and aborts the whole read.
                                conf.generalMonitorearTomaBoleto = Convert.ToBoolean(int.Parse(reader["generalMonitorearTomaBoleto"].ToString()));
                                conf.generalMonitorearEstadoPapel = Convert.ToBoolean(int.Parse(reader["generalMonitorearEstadoPapel"].ToString()));
                                // Numeric columns are read as text and converted; Convert.ToInt32
                                // on an empty string throws as well.
                                conf.generalTiempoBoleto = Convert.ToInt32(reader["generalTiempoBoleto"].ToString());
                                conf.generalRelevador = reader["generalRelevador"].ToString();
                                conf.generalTipoImpresora = reader["generalTipoImpresora"].ToString();
                                conf.generalImpresoraNombre = reader["generalImpresoraNombre"].ToString();
                                conf.generalTamPapel = Convert.ToInt32(reader["generalTamPapel"].ToString());
                                conf.generalAnchoPapel = Convert.ToInt32(reader["generalAnchoPapel"].ToString());
                                conf.generalTamFont = Convert.ToInt32(reader["generalTamFont"].ToString());
                                conf.generalTamCodigo = Convert.ToInt32(reader["generalTamCodigo"].ToString());
                                conf.generalIniciarAutomaticamente = Convert.ToBoolean(int.Parse(reader["generalIniciarAutomaticamente"].ToString()));
                                conf.generalActivarSonido = Convert.ToBoolean(int.Parse(reader["generalActivarSonido"].ToString()));
                                conf.generalRutaImagen = reader["generalRutaImagen"].ToString();
                                conf.generalAnchoImagen = Convert.ToInt32(reader["generalAnchoImagen"].ToString());
                                conf.generalAltoImagen = Convert.ToInt32(reader["generalAltoImagen"].ToString());
                                conf.generalTipoPension = reader["generalTipoPension"].ToString();
                                conf.servidorIpServidor = reader["servidorIpServidor"].ToString();
                                conf.servidorPuerto = reader["servidorPuerto"].ToString();
                                conf.servidorUsuario = reader["servidorUsuario"].ToString();
                                conf.servidorContrasena = reader["servidorContrasena"].ToString();
                                conf.validarVehiculoAdentro = Convert.ToBoolean(int.Parse(reader["validarVehiculoAdentro"].ToString()));
                                conf.pulsos = Convert.ToInt32(reader["pulsos"].ToString());
                                conf.usarServidorWeb = Convert.ToBoolean(int.Parse(reader["usarServidorWeb"].ToString()));
                                conf.regMovPensiones = Convert.ToBoolean(int.Parse(reader["regMovPensiones"].ToString()));
                                conf.tiempoSubirBarrera = int.Parse(reader["tiempoSubirBarrera"].ToString());
                                conf.validarEspacios = Convert.ToBoolean(int.Parse(reader["validarEspacios"].ToString()));
                                conf.imprimirBoletoDosVeces = Convert.ToBoolean(int.Parse(reader["imprimirBoletoDosVeces"].ToString()));
                                conf.mostrarNumeroCodigo = Convert.ToBoolean(int.Parse(reader["mostrarNumeroCodigo"].ToString()));
                                conf.mostrarBotonImprimirVirtual = Convert.ToBoolean(int.Parse(reader["mostrarBotonImprimirVirtual"].ToString()));
                            }
                        }
                    }
                }
                connection.Close();
            }
            return conf;
        }

        /// <summary>
        /// Returns 0 when row 1 is missing; unlike obtConfiguracion it does not call createTables.
        /// </summary>
        public int obtPulsos()
        {
            int pulsos = 0;
            SQLiteConnection connection = bd.connection();
            using (connection)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT * FROM configuracion WHERE idConfiguracion == 1", connection))
                {
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                pulsos = Convert.ToInt32(reader["pulsos"].ToString());
                            }
                        }
                    }
                }
                connection.Close();
            }
            return pulsos;
        }

        /// <summary>
        /// Dictionary con los parametros que se van a insertar con sus valores: ejem:
        /// myDic.Add("conexionPlcPuerto", conexionPlcPuerto);
        /// myDic.Add("conexionPlcBaudrate", conexionPlcBaudrate);
        /// </summary>
        /// <param name="dicParams"></param>
        public string updateConf(Dictionary<string, string> dicParams)
        {
            // Parameters are numbered from @p1 in the dictionary's enumeration order. Example:
            // {pulsos: "8", boletoNombre: "X"} yields "UPDATE configuracion SET pulsos=@p1,
            // boletoNombre=@p2 WHERE idConfiguracion == 1" with @p1 bound to the long 8 and @p2 to
            // "X".
            int num = 1;
            string sql = $"UPDATE configuracion SET ";
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            // Keys go into the SQL text as they are, so each must be an exact column name of
            // configuracion; only the values are bound as parameters.
            foreach (string key in dicParams.Keys)
            {
                string param = "@p" + num;
                // num reaches the key count only on the last key, which is written without a
                // trailing comma.
                if (num >= dicParams.Keys.Count)
                {
                    sql += $"{key}={param}";
                }
                else
                {
                    sql += $"{key}={param}, ";
                }
                // Listed numeric columns get their value converted; every other column receives
                // the string as given.
                parametros.Add(param, camposNoText(key) ? valorNumerico(dicParams[key]) : dicParams[key]);
                num++;
            }
            // An empty dictionary leaves nothing after SET, which SQLite rejects, so
            // executeNonQuery throws.
            sql += " WHERE idConfiguracion == 1";
            bd.executeNonQuery(sql, parametros);
            // Returns the generated SQL text, not the number of rows changed.
            return sql;
        }

        /// <summary>
        /// Turns "true"/"false" in any case into 1/0, so the bool columns hold numbers that
        /// obtConfiguracion can int.Parse; integer text becomes a long, e.g. "150" gives 150;
        /// anything else, such as "1.5", comes back unchanged as a string.
        /// </summary>
        private object valorNumerico(string valor)
        {
            bool valorBool;
            if (bool.TryParse(valor, out valorBool))
            {
                return valorBool ? 1 : 0;
            }
            long numero;
            if (long.TryParse(valor, out numero))
            {
                return numero;
            }
            return valor;
        }

        /// <summary>
        /// Exact, case-sensitive match against the column names whose values valorNumerico should
        /// convert; any other name returns false.
        /// </summary>
        private bool camposNoText(string campo)
        {
            if (campo == "generalMonitorearTomaBoleto")
            {
                return true;
            }
            else if (campo == "generalMonitorearEstadoPapel")
            {
                return true;
            }
            else if (campo == "generalTiempoBoleto")
            {
                return true;
            }
            else if (campo == "tiempoSubirBarrera")
            {
                return true;
            }
            else if (campo == "generalTamPapel")
            {
                return true;
            }
            else if (campo == "generalTamFont")
            {
                return true;
            }
            else if (campo == "generalTamCodigo")
            {
                return true;
            }
            else if (campo == "generalIniciarAutomaticamente")
            {
                return true;
            }
            else if (campo == "generalActivarSonido")
            {
                return true;
            }
            else if (campo == "generalAnchoImagen")
            {
                return true;
            }
            else if (campo == "generalAltoImagen")
            {
                return true;
            }
            else if (campo == "validarVehiculoAdentro")
            {
                return true;
            }
            else if (campo == "pulsos")
            {
                return true;
            }
            else if (campo == "usarServidorWeb")
            {
                return true;
            }
            else if (campo == "regMovPensiones")
            {
                return true;
            }
            else if (campo == "validarEspacios")
            {
                return true;
            }
            else if (campo == "imprimirBoletoDosVeces")
            {
                return true;
            }
            else if (campo == "mostrarNumeroCodigo")
            {
                return true;
            }
            else if (campo == "mostrarBotonImprimirVirtual")
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// In-memory copy of the settings row. Property names follow the columns.
    /// </summary>
    public class TBConfiguracion
    {
        public int idConfiguracion { get; set; }
        public string conexionPlcPuerto { get; set; }
        public string conexionPlcBaudrate { get; set; }
        public string conexionImpresoraPuerto { get; set; }
        public string conexionImpresoraBaudrate { get; set; }
        public string boletoNombre { get; set; }
        public string boletoDireccion { get; set; }
        public string boletoLeyenda { get; set; }
        public string generalCodigo { get; set; }
        public string generalSerie { get; set; }
        /// <summary>
        /// bool properties map to TINYINT 0/1 columns; bool.ToString() gives "True"/"False", which
        /// updateConf turns into 1/0 for these columns.
        /// </summary>
        public bool generalMonitorearTomaBoleto { get; set; }
        public bool generalMonitorearEstadoPapel { get; set; }
        public int generalTiempoBoleto { get; set; }
        public string generalRelevador { get; set; }
        public string generalTipoImpresora { get; set; }
        public string generalImpresoraNombre { get; set; }
        public int generalTamPapel { get; set; }
        public int generalTamFont { get; set; }
        public int generalTamCodigo { get; set; }
        public bool generalIniciarAutomaticamente { get; set; }
        public bool generalActivarSonido { get; set; }
        public string generalRutaImagen { get; set; }
        public int generalAnchoImagen { get; set; }
        public int generalAltoImagen { get; set; }
        public int generalAnchoPapel { get; set; }
        public string generalTipoPension { get; set; }
        public string servidorIpServidor { get; set; }
        public string servidorPuerto { get; set; }
        public string servidorUsuario { get; set; }
        public string servidorContrasena { get; set; }
        public bool validarVehiculoAdentro { get; set; }
        /// <summary>
        /// Ticket counter incremented by DBBoletos.insertInfo and read on its own by obtPulsos.
        /// </summary>
        public int pulsos { get; set; }
        public bool usarServidorWeb { get; set; }
        public bool regMovPensiones { get; set; }
        public int tiempoSubirBarrera { get; set; }
        public bool validarEspacios { get; set; }
        public bool imprimirBoletoDosVeces { get; set; }
        public bool mostrarNumeroCodigo { get; set; }
        public bool mostrarBotonImprimirVirtual { get; set; }
    }
}
