/*
 * Plain settings object that PrinterUsb.imprimir receives and reads while it sizes and draws a
 * ticket. It holds the printer name, paper and font sizes, the logo path and its drawn size, the
 * text lines, the code value, whether it is a QR code, and on/off options.
 */
using System;

namespace BoleteraPrirenix.Printer
{
    public class Boletera
    {
        public string impresoraNombre { get; set; }
        /// <summary>
        /// Added on top of the computed page height in PrinterUsb. It also gives the legend box
        /// height: tamPapel minus tamFont, plus 5.
        /// </summary>
        public int tamPapel { get; set; }
        public int anchoPapel { get; set; }
        public int tamFont { get; set; }
        public int tamCodigo { get; set; }
        public string rutaImagen { get; set; }
        public int anchoImagen { get; set; }
        public int altoImagen { get; set; }
        public bool ver { get; set; }
        public string nombre { get; set; }
        public string direccion { get; set; }
        public string leyenda { get; set; }
        public string serie { get; set; }
        public int tiempoEspera { get; set; }
        public DateTime entrada { get; set; }
        public bool qrCode { get; set; }
        public string codigo { get; set; }
        public bool activarSonido { get; set; }
        public bool usarServidorWeb { get; set; }
        public string ipServidor { get; set; }
        public string foot { get; set; }
        public int tiempoSubir { get; set; }
        public bool validarEspacios { get; set; }
        public bool imprimirBoletoDosVeces { get; set; }
        public bool mostrarNumeroCodigo { get; set; }
    }
}
