/*
 * Reply of the restar POST, which restarEspacio hands back unchanged.
 */
namespace BoleteraPrirenix.DBJson
{
    public class ModelRequestEspacios
    {
        public string status { get; set; }
        public string description { get; set; }
    }
}
