/*
 * Holds one ticket dispenser's settings as plain read-write properties, with no logic or
 * validation, so values are only stored and read back.
 */
namespace BoleteraPrirenix.Printer
{
    public class BoleteraCom
    {
        /// <summary>
        /// Every property keeps its type's default (null, false or zero) until it is set.
        /// </summary>
        public string nombre { get; set; }
        public string direccion { get; set; }
        public string leyenda { get; set; }
        public string serie { get; set; }
        public string tipoCodigo { get; set; }
        public bool takeTicket { get; set; }
        public bool statusPaper { get; set; }
        public int tiempoEspera { get; set; }
        public bool activarSonido { get; set; }
        public string plcRead { get; set; }
        public string ip { get; set; }
        public bool usarSW { get; set; }
        public string tipoRequest { get; set; }
        public int tiempoSubir { get; set; }
        public bool validarEspacios { get; set; }
        public bool imprimirBoletoDosVeces { get; set; }
        public bool mostrarNumeroCodigo { get; set; }

        public bool usarConexionPLC {get;set;}
    }
}
