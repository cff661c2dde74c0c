namespace BoleteraPrirenix.Printer
{
    /// <summary>
    /// Raw printer command byte sequences. Fields are instance arrays that KP532 mutates in place,
    /// so a changed byte persists for later tickets on the same Commands instance.
    /// </summary>
    public class Commands
    {
        //Configuraciones base de la impresora.
        public byte[] printer_init = { 0x1B, 0x40 };
        public byte[] print_mode = { 0x1B, 0x21, 0x20 };
        /// <summary>
        /// The printer answers each status request with a single byte, which KP532 compares against
        /// fixed values.
        /// </summary>
        public byte[] status_paper = { 16, 4, 4 };
        public byte[] status_printer = { 16, 4, 1 };
        public byte[] latin = { 0x1B, 0x52, 12 };

        //Saltos de linea despues de escribir.
        public byte[] salto = { 0x0A, 0x0A };
        public byte[] salto2 = { 0x0A, 0x0A };

        //Alineacion de texto o codigo.
        public byte[] alineacion_centrada = { 0x1B, 0x61, 0x01 };
        public byte[] alineacion_izquierda = { 0x1B, 0x61, 0x00 };
        public byte[] alineacion_derecha = { 0x1B, 0x61, 0x02 };

        //Fuentes de texto.
        public byte[] fuente_a = { 0x1B, 0x21, 0x00 };
        public byte[] fuente_b = { 0x1B, 0x21, 0x01 };
        public byte[] tam = { 0x1D, 0x21, 0x11 };
        public byte[] negrita = { 0x1B, 0x45, 0x01 };
        public byte[] subrayar = { 0x1B, 0x2D, 0x01 };

        //Configuraciones basicas de los barcode.
        public byte[] barcode_init = { 0x1D, 0x6B, 0x48, 20};
        public byte[] barcode_hri = { 0x1D, 0x48, 0x02 };
        public byte[] barcode_height = { 0x1D, 0x68, 0x55 };
        public byte[] barcode_width = { 0x1D, 0x77, 0x02 };

        //Configuraciones basicas de los codigos QR.
        public byte[] qr_size = { 0x1D, 0x28, 0x6B, 3, 0, 49, 67, 3 };
        /// <summary>
        /// Byte 3 is the low length byte, the data length plus 3; KP532 rewrites it per ticket.
        /// </summary>
        public byte[] qr_init = { 29, 40, 107, 23, 0, 49, 80, 48};
        public byte[] qr_end = { 29, 40, 107, 3, 0, 49, 81, 48 };

        //comandos varios.
        public byte[] cortar = { 0x0A, 0x1D, 0x56, 66, 0x00 };

    }
}
