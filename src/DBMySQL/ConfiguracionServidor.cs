/*
 * Plain holder for a server's address, port, user name, password and a vehicle-inside validation
 * flag; it has no behavior of its own.
 */
namespace BoleteraPrirenix.DBMySQL
{
    public class ConfiguracionServidor
    {
        public string ipServidor { get; set; }
        public string portServidor { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public bool validarVehiculoAdentro { get; set; }
    }
}
