/*
 * Reply shape of consultarEspacios in RequestEspacios: a status and two counts.
 */
namespace BoleteraPrirenix.DBJson
{
    public class ModelEspacios
    {
        public string status { get; set; }
        public int espacioTotal { get; set; }
        public int espaciosDisponibles { get; set; }
    }
}
