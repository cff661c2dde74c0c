/*
 * Drives a serial ticket printer by writing Commands byte sequences and text through
 * Connection.writePort, and reads one-byte status replies to check the paper and ticket removal.
 * imprimirBoleto and printReport each begin with printer_init and latin, write their sections in a
 * fixed order, and end with cortar. The Commands instance belongs to this object, and some of its
 * arrays are patched in place with sizes and data lengths, so those values persist into later
 * writes. takeTicket and paperStatus empty the port buffers before each probe so that only a fresh
 * reply is read.
 */
using BoleteraPrirenix.ConnectionCOM;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace BoleteraPrirenix.Printer
{
    public class KP532
    {
        Connection con = new Connection();
        /// <summary>
        /// imprimirBoleto overwrites bytes in qr_size, qr_init and barcode_init, and briefly in
        /// tam. These changes stay in this instance for every later ticket.
        /// </summary>
        Commands cmd = new Commands();
        /// <summary>
        /// Used only by printReport, for the total ticket count and the count between two dates.
        /// </summary>
        DBSQLite.DBBoletos db = new DBSQLite.DBBoletos();

        /// <summary>
        /// Fields set to the literal "no" are treated as empty. plcString adds characters 6..11 (as
        /// many as there are) under the legend only when it is at least 8 characters long.
        /// </summary>
        public void imprimirBoleto(SerialPort portPrinter, string nombreEstacionamiento, string direccionEstacionamiento, string leyenda, string serie, int folio, string codigoUsar, DateTime dateTime, string codeInfo, string plcString, bool mostrarNumeroCodigo)
        {
            // The quoted parts are literal text, giving "Entrada Fecha: " plus the day as
            // dd/MM/yyyy, then " - Hora: " plus the time as HH:mm in 24-hour form.
            string entrada = dateTime.ToString("'Entrada Fecha:' dd/MM/yyyy '- Hora:' HH:mm");

            if (direccionEstacionamiento == "no")
            {
                direccionEstacionamiento = "";
            }

            if (leyenda == "no")
            {
                leyenda = "";
            }

            //Inicializamos la impresora
            con.writePort(portPrinter, cmd.printer_init);
            con.writePort(portPrinter, cmd.latin);

            //print text like title..
            con.writePort(portPrinter, cmd.fuente_a);
            con.writePort(portPrinter, cmd.negrita);
            con.writePort(portPrinter, cmd.alineacion_centrada);
            con.writePort(portPrinter, nombreEstacionamiento);
            con.writePort(portPrinter, cmd.salto);


            //print text like info
            con.writePort(portPrinter, cmd.fuente_b);
            con.writePort(portPrinter, cmd.negrita);
            // An empty address skips both the text and its line break, so no blank gap is left.
            // The name is always written, even when it is empty.
            if (direccionEstacionamiento.Length > 0)
            {
                con.writePort(portPrinter, direccionEstacionamiento);
                con.writePort(portPrinter, cmd.salto);
            }
            //print entrada info
            con.writePort(portPrinter, cmd.alineacion_centrada);
            con.writePort(portPrinter, entrada);
            con.writePort(portPrinter, cmd.salto);

            //imprimir codigo QR. o barcode
            if (codigoUsar == "qr")
            {
                // adjust qr size
                cmd.qr_size[7] = 12;
                // The 12 written just above replaces the 3 that the array is declared with, and it
                // stays in cmd.qr_size for later tickets.
                con.writePort(portPrinter, cmd.qr_size);

                //write information on qr
                cmd.qr_init[3] = (Byte)(codeInfo.Length + 3);
                // Byte 3 receives the payload length plus 3; a 10-character code gives 13. The
                // payload has to follow this array directly. Because of the byte cast, lengths of
                // 253 or more wrap around (253 gives 0).
                con.writePort(portPrinter, cmd.qr_init);
                con.writePort(portPrinter, codeInfo);
                con.writePort(portPrinter, cmd.qr_end);
                con.writePort(portPrinter, cmd.salto);

                //print number of codigo
                if (mostrarNumeroCodigo)
                {
                    // tam goes back to its own size for the folio line below and later tickets.
                    byte tamFolio = cmd.tam[2];
                    cmd.tam[2] = 16;
                    con.writePort(portPrinter, cmd.tam);
                    cmd.tam[2] = tamFolio;
                    con.writePort(portPrinter, cmd.alineacion_centrada);
                    // The code text is printed under the QR only when mostrarNumeroCodigo is set,
                    // and it uses the enlarged tam sent just before.
                    con.writePort(portPrinter, codeInfo);
                    con.writePort(portPrinter, cmd.salto);
                }
            }
            else if (codigoUsar == "barcode")
            {
                // Any codigoUsar other than "qr" or "barcode" matches neither branch, so the
                // ticket carries no code. barcode_hri is sent only when the number should show;
                // otherwise it is not written at all.
                if (mostrarNumeroCodigo)
                {
                    con.writePort(portPrinter, cmd.barcode_hri);
                }
                con.writePort(portPrinter, cmd.barcode_height);
                con.writePort(portPrinter, cmd.barcode_width);
                // Byte 3 receives the code length, for example 12 for a 12-character code. The
                // code text is written right after this array.
                cmd.barcode_init[3] = ((Byte)(codeInfo.Length));
                con.writePort(portPrinter, cmd.barcode_init);
                con.writePort(portPrinter, codeInfo);
                con.writePort(portPrinter,cmd.salto);
            }


            //leyenda del estacionamiento
            if (leyenda.Length > 0)
            {
                con.writePort(portPrinter, cmd.alineacion_izquierda);
                con.writePort(portPrinter, cmd.fuente_b);
                con.writePort(portPrinter, cmd.negrita);

                // plcString must not be null, because its Length is read whenever there is a
                // legend.
                if (plcString.Length < 8)
                {
                    con.writePort(portPrinter, leyenda);
                }
                else
                {
                    // Example: plcString "ABCDEFGHIJ" has length 10, so Substring(6, Math.Min(6,
                    // 4)) gives "GHIJ". That text is printed on its own line under the legend.
                    con.writePort(portPrinter, leyenda + "\n" + plcString.Substring(6, Math.Min(6, plcString.Length - 6)));
                }

                con.writePort(portPrinter, cmd.salto);
            }


            //end of ticket
            con.writePort(portPrinter, cmd.alineacion_centrada);
            con.writePort(portPrinter, cmd.fuente_a);
            con.writePort(portPrinter, cmd.negrita);
            // tam is sent just before the folio line, so the folio is printed at that size. Its
            // byte was already restored if the QR number line changed it.
            con.writePort(portPrinter, cmd.tam);
            // Example: folio 57 with serie "A" prints "Folio 57 - A".
            con.writePort(portPrinter, "Folio " + folio.ToString()+ " - " +serie);
            con.writePort(portPrinter, cmd.salto);

            //cortar
            con.writePort(portPrinter, cmd.cortar);
        }

        /// <summary>
        /// Both counts are read from the database, and desde and hasta are parsed, before anything
        /// is written. A text that DateTime.Parse rejects under the current culture therefore
        /// throws before the printer receives a byte. Unlike the ticket, the address is always
        /// written, with no check for "no" or empty.
        /// </summary>
        public void printReport(SerialPort portPrinter, string nombreEstacionamiento, string direccionEstacionamiento, string serie, bool qr, bool taketicket, bool statuspaper, string desde, string hasta)
        {
            PCStatus.StatusPC pc = new PCStatus.StatusPC();
            // The text ends in "\n", so the IP lines that follow start on a new line.
            string fecha = $"Emision del reporte del dia {DateTime.Now.ToString("dd/MM/yyyy 'a las' HH:mm:ss")}" + "\n";
            string ipWifi = pc.getLocalIPAddress(System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211);
            string ipEthernet = pc.getLocalIPAddress(System.Net.NetworkInformation.NetworkInterfaceType.Ethernet);
            string contadorBoletosTotal = db.getCountTickets().ToString();
            string contadorBoletosFecha = db.getCountTickets(desde, hasta).ToString();
            string desdeFecha = DateTime.Parse(desde).ToString("dd/MM/yyyy");
            string hastaFecha = DateTime.Parse(hasta).ToString("dd/MM/yyyy");

            //Inicializamos la impresora
            con.writePort(portPrinter, cmd.printer_init);
            con.writePort(portPrinter, cmd.latin);

            //print text like title..
            con.writePort(portPrinter, cmd.fuente_a);
            con.writePort(portPrinter, cmd.negrita);
            con.writePort(portPrinter, cmd.alineacion_centrada);
            con.writePort(portPrinter, nombreEstacionamiento);
            con.writePort(portPrinter, cmd.salto);


            //print text like info
            con.writePort(portPrinter, cmd.fuente_b);
            con.writePort(portPrinter, cmd.negrita);
            con.writePort(portPrinter, direccionEstacionamiento);
            con.writePort(portPrinter, cmd.salto);

            //other
            con.writePort(portPrinter, cmd.alineacion_izquierda);
            con.writePort(portPrinter, fecha);

            // An empty address for an interface type leaves out that whole line.
            if(ipWifi.Length > 0)
            {
                con.writePort(portPrinter, "Wireless IP: " + ipWifi + "\n");
            }

            if(ipEthernet.Length > 0)
            {
                con.writePort(portPrinter, "Ethernet IP: " + ipEthernet + "\n");
            }

            // getSystemInfo's text is printed as returned, on the line after the label.
            con.writePort(portPrinter, "Temperatura: \n" + pc.getSystemInfo());
            con.writePort(portPrinter, "----------------------------------------------------------------\n");
            con.writePort(portPrinter, "Tipo de codigo: " + (qr ? "QR Code" : "Barcode") + "\n");
            con.writePort(portPrinter, "Revisa la toma del papel: " + (taketicket ? "SI"  : "NO") + "\n");
            con.writePort(portPrinter, "Revisa el estado del papel: " + (statuspaper ? "SI" : "NO") + "\n");
            con.writePort(portPrinter, "Serie: " + serie + "\n");
            con.writePort(portPrinter, "----------------------------------------------------------------\n");
            con.writePort(portPrinter, "Boletos emitidos desde el " +desdeFecha +" hasta el "+hastaFecha +" - "+ contadorBoletosFecha + "\n");
            con.writePort(portPrinter, "Total de boletos emitidos desde el principio - " + contadorBoletosTotal + "\n");
            con.writePort(portPrinter, cmd.cortar);
        }

        public bool takeTicket(SerialPort portPrinter)
        {
            bool esperando = true;
            // Waits half a second before the first probe, then keeps polling.
            Thread.Sleep(500);
            // esperando is never cleared, so the loop exits only through return true. The caller
            // is blocked, with no timeout, until a reply byte equals 146.
            while (esperando)
            {
                // Both buffers are emptied on every round, so a late reply from an earlier probe
                // is not taken as this round's answer.
                portPrinter.DiscardInBuffer();
                portPrinter.DiscardOutBuffer();

                //check ticket retirado
                con.writePort(portPrinter, cmd.printer_init);
                con.writePort(portPrinter, cmd.status_printer);
                // Gives the printer 25 ms to answer. If nothing has arrived by then, the loop
                // sends a new probe.
                Thread.Sleep(25);

                if (portPrinter.BytesToRead > 0)
                {
                    // Only the first byte of the reply is checked; any other bytes are dropped by
                    // the next round's discard.
                    int status_printer = portPrinter.ReadByte();
                    if (status_printer == 146)
                    {
                        return true;
                    }
                }
                
            }
            return false;
        }

        /// <summary>
        /// Sends a single probe with no retry. It returns true only when the first reply byte is
        /// 18; no reply or any other value gives false.
        /// </summary>
        public bool paperStatus(SerialPort portPrinter)
        {
            portPrinter.DiscardInBuffer();
            portPrinter.DiscardOutBuffer();

            //check if delivery paper
            con.writePort(portPrinter, cmd.printer_init);
            con.writePort(portPrinter, cmd.status_paper);
            Thread.Sleep(500);

            if (portPrinter.BytesToRead > 0)
            {
                int status_paper = portPrinter.ReadByte();
                if (status_paper == 18)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each char is cast to byte, keeping only its low 8 bits. 'ñ' (U+00F1) becomes 0xF1, but
        /// '€' (U+20AC) becomes 0xAC.
        /// </summary>
        private byte[] stringToByte(string data)
        {
            List<byte> arrayData = new List<byte>();
            foreach(char item in data)
            {
                arrayData.Add((byte)item);
            }
            return arrayData.ToArray();
        }
    }
}
