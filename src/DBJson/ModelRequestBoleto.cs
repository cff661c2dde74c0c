/*
 * Reply of the agregar_boleto POST; RequestBoletosJson only compares its status with "ok".
 */
namespace BoleteraPrirenix.DBJson
{
    public class ModelRequestBoleto
    {
        public string status { get; set; }
        public string description { get; set; }
    }
}
