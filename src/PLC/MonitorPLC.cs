/*
 * Drives a ticket dispenser. It waits for a "BOTON" message from a controller on a serial port, or
 * simulates one press in the Virtual variants. It can check free spaces on a server first. It then
 * builds a numeric ticket code from the entry time, a series letter and a folio, and stores the
 * code through DBBoletos. The code can also be sent to a web server. The ticket is printed on a
 * serial or USB printer, and "abrir" is written back to the controller. Folios come from the
 * database, so each ticket must be stored before the next folio is taken. Relay commands, database
 * backup and CSV export are also here.
 */
using BoleteraPrirenix.ConnectionCOM;
using BoleteraPrirenix.DBJson;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.Printer;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BoleteraPrirenix.PLC
{
    /// <summary>
    /// Each instance creates its own connection, database, printer and request helpers. thrSonido
    /// holds only the most recently started announcement thread.
    /// </summary>
    public class MonitorPLC
    {
        Connection con = new Connection();
        DBBoletos boletosDB = new DBBoletos();
        KP532 printer = new KP532();
        PrinterUsb printerUsb = new PrinterUsb();
        RequestBoletosJson rBoletos = new RequestBoletosJson();
        RequestEspacios rEspacios = new RequestEspacios();
        private System.Threading.Thread thrSonido;

        /// <summary>
        /// The folio here is the seconds of the current time, 0 to 59, not the database sequence.
        /// For example, a time ending in :07 gives folio 7 and the code suffix "20" for series U,
        /// which then ends in "00007". No paper check, printing or barrier command takes place.
        /// </summary>
        public string obtBoletoVirtual(string ip, bool usarSW)
        {
            var dateTime = DateTime.Now;
            var folio = int.Parse(dateTime.ToString("ss"));
            var boleto = getInfoCode(dateTime, folio, "U");

            boletosDB.insertInfo(boleto, dateTime.ToString("yyyy-MM-dd HH:mm:ss.sss"), folio);
            if (usarSW)
            {
                rBoletos.agregarBoleto(ip, boleto, "U", folio, dateTime);
            }
            return boleto;
        }

        /// <summary>
        /// Runs forever on the calling thread and blocks it with Thread.Sleep; a read that does not
        /// start with "BOTON", however short, is discarded, and any exception ends the loop
        /// silently.
        /// </summary>
        public async void initMonitor(SerialPort plcPort, SerialPort printerPort, string nombre, string direccion, string leyenda, string serie, string tipoCodigo, bool takeTicket, bool statusPaper, int tiempoEspera, bool activarSonido, bool usarSW, string ip, int tiempoSubir, bool validarEspacios, bool imprimirBoletoDosVeces, bool mostrarNumeroCodigo)
        {
            try
            {
                while (true)
                {
                    if (plcPort.BytesToRead > 0)
                    {
                        // The half-second pause after the first byte arrives lets the rest of the
                        // controller message come in, so that ReadExisting returns it whole.
                        System.Threading.Thread.Sleep(500);
                        var plcRead = plcPort.ReadExisting();
                        if (plcRead.StartsWith("BOTON", StringComparison.Ordinal))
                        {
                            if (validarEspacios)
                            {
                                // The space query is blocked on with .Result, so the loop waits
                                // for the server before it handles the press.
                                var resultEspacios = rEspacios.consultarEspacios(ip).Result;
                                if (resultEspacios.espaciosDisponibles > 0)
                                {
                                    // A space is subtracted only when a ticket was given, not when
                                    // printing was skipped for lack of paper.
                                    if (imprimirCOM(plcPort, printerPort, nombre, direccion, leyenda, serie, tipoCodigo, takeTicket, activarSonido, usarSW, ip, plcRead, tiempoSubir, statusPaper, imprimirBoletoDosVeces, mostrarNumeroCodigo))
                                    {
                                        rEspacios.restarEspacio(ip).Wait();
                                    }
                                }
                                else if (activarSonido)
                                {
                                    sonar("estacionamientolleno.wav");
                                }
                            }
                            else
                            {
                                imprimirCOM(plcPort, printerPort, nombre, direccion, leyenda, serie, tipoCodigo, takeTicket, activarSonido, usarSW, ip, plcRead, tiempoSubir, statusPaper, imprimirBoletoDosVeces, mostrarNumeroCodigo);
                            }
                            // Presses that arrive during the tiempoEspera pause, given in seconds,
                            // are thrown away by the discards that follow, so they produce no
                            // ticket.
                            if (tiempoEspera > 0)
                            {
                                System.Threading.Thread.Sleep(tiempoEspera * 1000);
                                plcPort.DiscardInBuffer();
                                plcPort.DiscardOutBuffer();
                            }
                        }
                        // Both buffers are cleared after every read, whether or not it was a
                        // press, so leftover bytes never trigger a second ticket.
                        plcPort.DiscardInBuffer();
                        plcPort.DiscardOutBuffer();
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Handles one simulated press and passes an empty controller string, so the printed ticket
        /// carries no controller text. Up to the first incomplete await it runs on the caller's
        /// thread; the rest runs as a continuation.
        /// </summary>
        public async void initMonitorVirtual(SerialPort plcPort, SerialPort printerPort, string nombre, string direccion, string leyenda, string serie, string tipoCodigo, bool takeTicket, bool statusPaper, int tiempoEspera, bool activarSonido, bool usarSW, string ip, int tiempoSubir, bool validarEspacios, bool imprimirBoletoDosVeces, bool mostrarNumeroCodigo)
        {
            try
            {
                System.Threading.Thread.Sleep(500);
                if (validarEspacios)
                {
                    var resultEspacios = await rEspacios.consultarEspacios(ip);
                    if (resultEspacios.espaciosDisponibles > 0)
                    {
                        if (imprimirCOM(plcPort, printerPort, nombre, direccion, leyenda, serie, tipoCodigo, takeTicket, activarSonido, usarSW, ip, "", tiempoSubir, statusPaper, imprimirBoletoDosVeces, mostrarNumeroCodigo))
                        {
                            await rEspacios.restarEspacio(ip);
                        }
                    }
                    else if (activarSonido)
                    {
                        sonar("estacionamientolleno.wav");
                    }
                }
                else
                {
                    imprimirCOM(plcPort, printerPort, nombre, direccion, leyenda, serie, tipoCodigo, takeTicket, activarSonido, usarSW, ip, "", tiempoSubir, statusPaper, imprimirBoletoDosVeces, mostrarNumeroCodigo);
                }
                if (tiempoEspera > 0)
                {
                    System.Threading.Thread.Sleep(tiempoEspera * 1000);
                    plcPort.DiscardInBuffer();
                    plcPort.DiscardOutBuffer();
                }
                plcPort.DiscardInBuffer();
                plcPort.DiscardOutBuffer();
            }
            catch
            {
            }
        }

        /// <summary>
        /// When paper checking is on and the printer reports no paper, nothing is printed, stored
        /// or opened, and false is returned.
        /// </summary>
        public bool imprimirCOM(SerialPort plcPort, SerialPort printerPort, string nombre, string direccion, string leyenda, string serie, string tipoCodigo, bool takeTicket, bool activarSonido, bool usarSW, string ip, string plcRead, int tiempoSubir, bool statusPaper, bool imprimirBoletoDosVeces, bool mostrarNumeroCodigo)
        {
            if (statusPaper)
            {
                if (printer.paperStatus(printerPort))
                {
                    printTicket(plcPort, printerPort, nombre, direccion, leyenda, serie, tipoCodigo, takeTicket, activarSonido, usarSW, ip, plcRead, tiempoSubir, imprimirBoletoDosVeces, mostrarNumeroCodigo);
                    return true;
                }
                return false;
            }
            else
            {
                // Without the paper check, the ticket is printed and true is returned whatever
                // state the printer is in.
                printTicket(plcPort, printerPort, nombre, direccion, leyenda, serie, tipoCodigo, takeTicket, activarSonido, usarSW, ip, plcRead, tiempoSubir, imprimirBoletoDosVeces, mostrarNumeroCodigo);
            }
            return true;
        }

        private void printTicket(SerialPort plcPort, SerialPort printerPort, string nombre, string direccion, string leyenda, string serie,
        string tipoCodigo, bool takeTicket, bool activarSonido, bool usarSW, string ip, string plcString, int tiempoSubir, bool imprimirBoletoDosVeces, bool mostrarNumeroCodigo)
        {
            // This one timestamp is used for the announcement, the code, the stored record, the
            // server entry and the printed ticket, so all of them agree.
            var entrada = DateTime.Now;
            if (activarSonido)
            {
                // The announcement plays on its own thread, so its synchronous playback does not
                // hold up printing or opening the barrier.
                thrSonido = new System.Threading.Thread(() => this.sonar(entrada));
                thrSonido.Start();
            }
            // The folio is taken from the database and stored right after with insertInfo. The
            // next call to obtFolio then sees it and moves on to the next number.
            var folio = obtFolio();
            var boleto = getInfoCode(entrada, folio, serie);

            boletosDB.insertInfo(boleto, entrada.ToString("yyyy-MM-dd HH:mm:ss.sss"), folio);
            if (usarSW)
            {
                rBoletos.agregarBoleto(ip, boleto, serie, folio, entrada);
            }
            printer.imprimirBoleto(printerPort, nombre, direccion, leyenda, serie, folio, tipoCodigo, entrada, boleto, plcString, mostrarNumeroCodigo);
            // The second copy repeats the same code and folio; no new record is stored for it.
            if (imprimirBoletoDosVeces)
            {
                printer.imprimirBoleto(printerPort, nombre, direccion, leyenda, serie, folio, tipoCodigo, entrada, boleto, plcString, mostrarNumeroCodigo);
            }
            if (tiempoSubir > 0)
            {
                System.Threading.Thread.Sleep(tiempoSubir * 1000);
            }
            // With takeTicket on, "abrir" is sent only when printer.takeTicket returns true.
            // Otherwise the barrier is not opened for this ticket.
            if (takeTicket)
            {
                if (printer.takeTicket(printerPort))
                {
                    con.writePort(plcPort, "abrir");
                }
            }
            else
            {
                con.writePort(plcPort, "abrir");
            }
        }


        /// <summary>
        /// This USB loop uses the settings in boleteraUsb in place of separate parameters. It
        /// ensures the tables exist before the first press. The tiempoEspera pause happens inside
        /// imprimirUSB rather than here.
        /// </summary>
        public async void initMonitor(SerialPort plcPort, Printer.Boletera boleteraUsb)
        {
            try
            {
                boletosDB.createTables();
                while (true)
                {
                    if (plcPort.BytesToRead > 0)
                    {
                        System.Threading.Thread.Sleep(500);
                        var plcRead = plcPort.ReadExisting();
                        if (plcRead.StartsWith("BOTON", StringComparison.Ordinal))
                        {
                            if (boleteraUsb.validarEspacios)
                            {
                                var resultEspacios = rEspacios.consultarEspacios(boleteraUsb.ipServidor).Result;
                                if (resultEspacios.espaciosDisponibles > 0)
                                {
                                    // No paper check is made on this path, so a space is
                                    // subtracted after every print attempt while spaces remain.
                                    imprimirUSB(plcPort, boleteraUsb, plcRead);
                                    rEspacios.restarEspacio(boleteraUsb.ipServidor).Wait();
                                }
                                else if (boleteraUsb.activarSonido)
                                {
                                    sonar("estacionamientolleno.wav");
                                }
                            }
                            else
                            {
                                imprimirUSB(plcPort, boleteraUsb, plcRead);
                            }
                        }
                        plcPort.DiscardInBuffer();
                        plcPort.DiscardOutBuffer();
                    }
                }
            }
            catch
            {

            }
        }

        public async void initMonitorVirtual(SerialPort plcPort, Printer.Boletera boleteraUsb)
        {
            try
            {
                boletosDB.createTables();
                System.Threading.Thread.Sleep(500);
                // A fixed "BOTON" string is shorter than 8 characters, so the footer gets no
                // controller text.
                string plcRead = "BOTON";
                if (boleteraUsb.validarEspacios)
                {
                    var resultEspacios = await rEspacios.consultarEspacios(boleteraUsb.ipServidor);
                    if (resultEspacios.espaciosDisponibles > 0)
                    {
                        imprimirUSB(plcPort, boleteraUsb, plcRead);
                        await rEspacios.restarEspacio(boleteraUsb.ipServidor);
                    }
                    else if (boleteraUsb.activarSonido)
                    {
                        sonar("estacionamientolleno.wav");
                    }
                }
                else
                {
                    imprimirUSB(plcPort, boleteraUsb, plcRead);
                }

                plcPort.DiscardInBuffer();
                plcPort.DiscardOutBuffer();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The method has no await, so it runs to completion on the caller's thread, and its sleeps
        /// hold up the monitor loop. It writes entrada, codigo and foot into the shared boleteraUsb
        /// before printing, so these fields always belong to the latest ticket.
        /// </summary>
        private async void imprimirUSB(SerialPort plcPort, Printer.Boletera boleteraUsb, string plcRead)
        {
            boleteraUsb.entrada = DateTime.Now;
            if (boleteraUsb.activarSonido)
            {
                thrSonido = new System.Threading.Thread(() => this.sonar(boleteraUsb.entrada));
                thrSonido.Start();
            }
            var folio = obtFolio();
            boleteraUsb.codigo = getInfoCode(boleteraUsb.entrada, folio, boleteraUsb.serie);
            // Controller messages of 8 characters or more add characters 6..15 (as many as there
            // are) to the footer.
            if (plcRead.Length < 8)
            {
                boleteraUsb.foot = "Folio " + folio + " - " + boleteraUsb.serie;
            }
            else
            {
                // Example: the read "BOTON 12" has length 8, so Substring(6, 2) gives "12", and
                // folio 15 of series A gives the footer "Folio 15 - A 12".
                boleteraUsb.foot = "Folio " + folio + " - " + boleteraUsb.serie + " " + plcRead.Substring(6, Math.Min(10, plcRead.Length - 6));
            }
            printerUsb.imprimir(boleteraUsb);
            if (boleteraUsb.imprimirBoletoDosVeces)
            {
                printerUsb.imprimir(boleteraUsb);
            }
            if (boleteraUsb.usarServidorWeb)
            {
                // As on the serial path, the server call is not waited for, so the next press
                // cannot change boleteraUsb before this ticket is stored and the barrier opens.
                rBoletos.agregarBoleto(boleteraUsb.ipServidor, boleteraUsb.codigo, boleteraUsb.serie, folio, boleteraUsb.entrada);
            }
            // Here the ticket is stored after printing, while the serial path stores it before
            // printing. In both cases it is stored before the barrier opens.
            boletosDB.insertInfo(boleteraUsb.codigo, boleteraUsb.entrada.ToString("yyyy-MM-dd HH:mm:ss.sss"), folio);
            if (boleteraUsb.tiempoSubir > 0)
            {
                System.Threading.Thread.Sleep(boleteraUsb.tiempoSubir * 1000);
            }
            // The barrier is opened after the tiempoSubir delay without asking the printer whether
            // the ticket was taken. The tiempoEspera pause that follows delays the next press.
            con.writePort(plcPort, "abrir");
            if (boleteraUsb.tiempoEspera > 0)
            {
                System.Threading.Thread.Sleep(boleteraUsb.tiempoEspera * 1000);
            }
        }

        /// <summary>
        /// Announces the entry time by playing WAV files in turn from an "audios" folder relative
        /// to the working directory. Nothing plays if that folder is absent. Any exception, for
        /// example from a missing file, stops the rest silently.
        /// </summary>
        public async void sonar(DateTime entrada)
        {
            try
            {
                if (Directory.Exists("audios"))
                {
                    string path = "audios/";
                    // "hh" is the 12-hour clock, so hours run from 1 to 12 and the AM/PM part
                    // comes from the designator file below.
                    var horas = int.Parse(entrada.ToString("hh"));
                    var minutos = int.Parse(entrada.ToString("mm"));
                    SoundPlayer sound_Bienvenida = new SoundPlayer(path + "bienvenida.wav");
                    SoundPlayer sound_horas = new SoundPlayer(path + horas + ".wav");
                    // The file name is the culture's AM/PM designator with dots and spaces
                    // removed.
                    SoundPlayer sound_tiempo = new SoundPlayer(path + entrada.ToString("tt").Replace(".", "").Replace(" ", "") + ".wav");

                    SoundPlayer sound_minutos = null;
                    SoundPlayer sound_20o30o40o50 = null;
                    // Minutes from 1 to 20 and the round tens use a single file. Other minutes
                    // play a tens file followed by the units. For example, 3:25 PM plays
                    // bienvenida, 3, 20y, 5 and then the designator file. At minute 0 no minute
                    // file is played.
                    if (minutos > 0 && minutos <= 20)
                    {
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }
                    else if (minutos > 20 && minutos < 30)
                    {
                        sound_20o30o40o50 = new SoundPlayer(path + "20y.wav");
                        minutos = minutos - 20;
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }
                    else if (minutos == 30)
                    {
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }
                    else if (minutos > 30 && minutos < 40)
                    {
                        sound_20o30o40o50 = new SoundPlayer(path + "30y.wav");
                        minutos = minutos - 30;
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }
                    else if (minutos == 40)
                    {
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }
                    else if (minutos > 40 && minutos < 50)
                    {
                        sound_20o30o40o50 = new SoundPlayer(path + "40y.wav");
                        minutos = minutos - 40;
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }
                    else if (minutos == 50)
                    {
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }
                    else if (minutos > 50 && minutos < 60)
                    {
                        sound_20o30o40o50 = new SoundPlayer(path + "50y.wav");
                        minutos = minutos - 50;
                        sound_minutos = new SoundPlayer(path + minutos + ".wav");
                    }

                    sound_Bienvenida.PlaySync();
                    sound_horas.PlaySync();
                    if (sound_20o30o40o50 != null)
                        sound_20o30o40o50.PlaySync();
                    if (sound_minutos != null)
                        sound_minutos.PlaySync();
                    sound_tiempo.PlaySync();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plays one named file from the "audios" folder and blocks the calling thread until it
        /// ends. A missing folder or any error results in silence.
        /// </summary>
        public async void sonar(string audio)
        {
            try
            {
                if (Directory.Exists("audios"))
                {
                    string path = "audios/";
                    SoundPlayer sound = new SoundPlayer(path + audio);
                    sound.PlaySync();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The next folio is one more than the value getFolio returns. 99998 gives 99999, and 99999
        /// wraps back to 1, so the folio always fits the five digits used by getInfoCode.
        /// </summary>
        private int obtFolio()
        {
            int folio = boletosDB.getFolio();
            if (folio >= 99999)
            {
                folio = 0;
            }
            folio = folio + 1;
            return folio;
        }

        /// <summary>
        /// The relay string is written as given, and only to a port that exists and is open;
        /// otherwise the call does nothing.
        /// </summary>
        public void lanzarRelevador(SerialPort plcPort, string relevador)
        {
            if (plcPort != null)
            {
                if (plcPort.IsOpen)
                {
                    plcPort.Write(relevador);
                }
            }
        }

        /// <summary>
        /// The first character of the reply is awaited up to ReadTimeout; with no reply by then an
        /// empty string is returned.
        /// </summary>
        public async Task<string> enviarComando(SerialPort plcPort, string comando)
        {
            try
            {
                if (plcPort != null)
                {
                    if (plcPort.IsOpen)
                    {
                        var vResult = "";
                        plcPort.Write(comando);
                        // The 500 ms timeout is set on every call and applies to the first
                        // ReadChar. A timeout throws, and the catch then returns an empty string.
                        plcPort.ReadTimeout = 500;
                        // After the first character, reading goes on only while bytes are already
                        // buffered. Characters that arrive after a gap are cleared by the discard
                        // below.
                        do
                        {
                            vResult += ((char)plcPort.ReadChar()).ToString();
                        } while (plcPort.BytesToRead > 0);
                        plcPort.DiscardInBuffer();
                        plcPort.DiscardOutBuffer();
                        return vResult;
                    }
                }
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Activates the named relay and then deactivates each of relevador1 to relevador4 that
        /// differs from it, pausing one second before each. For example, "relevador2" leads to
        /// deactivating relays 1, 3 and 4, which blocks for about four seconds.
        /// </summary>
        public async void configurarRelevador(SerialPort plcPort, string relevador)
        {
            try
            {
                await enviarComando(plcPort, "activar=" + relevador);
                for(int i = 1; i <= 4; i++)
                {
                    System.Threading.Thread.Sleep(1000); 
                    if (relevador != ("relevador" + i))
                    {
                        await enviarComando(plcPort, "desactivar=relevador" + i);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the full path of the backup copy. It returns an empty string when no backup was
        /// requested or the database file does not exist, and in that last case nothing is deleted.
        /// </summary>
        public string deleteTickets(bool backup)
        {
            var nameDatabase = boletosDB.nameDatabase;
            if (File.Exists(nameDatabase))
            {
                if (backup)
                {
                    // The folder name carries the time down to the second, so each backup goes
                    // into a new folder named "backup_" plus that timestamp.
                    var fecha = DateTime.Now.ToString("yyyyMMddHHmmss");
                    var carpeta = "backup_" + fecha;
                    if (!Directory.Exists(carpeta))
                    {
                        Directory.CreateDirectory(carpeta);
                    }
                    System.Threading.Thread.Sleep(1000);
                    // The copy is made before deleteTickets, so the backup holds the records as
                    // they were before deletion.
                    File.Copy(nameDatabase, carpeta + "\\" + nameDatabase);
                    boletosDB.deleteTickets();
                    return Path.GetFullPath(carpeta + "\\" + nameDatabase);
                }
                boletosDB.deleteTickets();
            }
            return "";
        }

        /// <summary>
        /// Writes the tickets that getData returns for the given range to a timestamped CSV file in
        /// the working directory. It returns the file name under "nombre" and its full path under
        /// "ruta", or null with no file written when getData returns null.
        /// </summary>
        public Dictionary<string, string> exportCSV(string desde, string hasta)
        {
            var nombre = "boletos_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            // The header and every row end with a trailing comma. An empty result still gives a
            // file with only the header.
            var data = "id,boleto,fechaHora,folio,\n";

            var tbBoletos = boletosDB.getData(desde, hasta);

            if (tbBoletos != null)
            {
                foreach (TBBoletos boleto in tbBoletos)
                {
                    // Dates are written in the dd/MM/yyyy HH:mm:ss form, whatever format they were
                    // stored in.
                    data += boleto.id.ToString() + "," + boleto.boleto + "," + boleto.dateTimeBoleto.ToString("dd/MM/yyyy HH:mm:ss") + "," + boleto.folio.ToString() + ",\n";
                }

                using (FileStream fs = File.Create(nombre))
                {
                    byte[] info = new System.Text.UTF8Encoding(true).GetBytes(data);
                    fs.Write(info, 0, info.Length);
                }
                return new Dictionary<string, string>() { { "nombre", nombre },
                                                          { "ruta", Path.GetFullPath(nombre)} };
            }
            return null;
        }

        public int getTickets()
        {
            return boletosDB.getCountTickets();
        }


        #region Codigo Preprocesado
        /// <summary>
        /// The code is built as 12 digits of year, month, day, hour and minute, one check digit
        /// over those 12, two series digits and the folio padded to five digits. That makes 20
        /// digits for any folio up to 99999.
        /// </summary>
        public string getInfoCode(DateTime dateTime, int folio, string serie)
        {
            // Obtiene la información de fecha, hora, y folio, más una validación.
            var yyyyMMddHHmm = dateTime.ToString("yyyyMMddHHmm");
            var folioDigitos = "";
            // Zeros are added until the folio has five digits. For example, folio 7 gets "0000"
            // and becomes "00007"; a folio of five or more digits gets none.
            for (var i = folio.ToString().Length; i < 5; i++)
            {
                folioDigitos = folioDigitos + "0";
            }
            return yyyyMMddHHmm + checkDigit(yyyyMMddHHmm).ToString() + obtSerie(serie) + folioDigitos + folio.ToString();
        }

        /// <summary>
        /// Digits at even positions count once and digits at odd positions count three times. The
        /// result is the amount that brings the total up to a multiple of 10, or 0 if it already is
        /// one. The string must contain digits only, or int.Parse throws.
        /// </summary>
        private int checkDigit(string code)
        {
            // Este metodo hace la validación del código.
            var par = 0;
            var non = 0;
            for (int i = 0; i < code.Length; i++)
            {
                if (i % 2 == 0)
                {
                    par = par + int.Parse(code[i].ToString());
                }
                else
                {
                    non = non + int.Parse(code[i].ToString());
                }
            }
            // Example with "123456789012": the even positions sum to 26 and the odd ones to 22, so
            // the total is 22*3+26 = 92, which reduces to 2. Counting up to 10 takes 8 steps, so
            // the check digit is 8.
            var total = (non * 3) + par;
            if (total % 10 != 0)
            {
                var numAux = 0;
                while (total >= 10)
                {
                    total = total - 10;
                }
                while (total != 10)
                {
                    numAux = numAux + 1;
                    total = total + 1;
                }
                return numAux;
            }
            return 0;
        }

        /// <summary>
        /// Maps the letters A to U to "00" through "20". Any other value, including null, gives
        /// "00", the same as "A".
        /// </summary>
        public string obtSerie(string serie)
        {
            if (serie == "A")
            {
                return "00";
            }
            else if (serie == "B")
            {
                return "01";
            }
            else if (serie == "C")
            {
                return "02";
            }
            else if (serie == "D")
            {
                return "03";
            }
            else if (serie == "E")
            {
                return "04";
            }
            else if (serie == "F")
            {
                return "05";
            }
            else if (serie == "G")
            {
                return "06";
            }
            else if (serie == "H")
            {
                return "07";
            }
            else if (serie == "I")
            {
                return "08";
            }
            else if (serie == "J")
            {
                return "09";
            }
            else if (serie == "K")
            {
                return "10";
            }
            else if (serie == "L")
            {
                return "11";
            }
            else if (serie == "M")
            {
                return "12";
            }
            else if (serie == "N")
            {
                return "13";
            }
            else if (serie == "O")
            {
                return "14";
            }
            else if (serie == "P")
            {
                return "15";
            }
            else if (serie == "Q")
            {
                return "16";
            }
            else if (serie == "R")
            {
                return "17";
            }
            else if (serie == "S")
            {
                return "18";
            }
            else if (serie == "T")
            {
                return "19";
            }
            else if (serie == "U")
            {
                return "20";
            }
            else
            {
                return "00";
            }
        }

        /// <summary>
        /// Reverses obtSerie and maps "00" through "20" back to A through U. Any other code gives
        /// "A", so an unknown series read back from a code shows as A.
        /// </summary>
        public string obtSerieInv(string serie)
        {
            if (serie == "00")
            {
                return "A";
            }
            else if (serie == "01")
            {
                return "B";
            }
            else if (serie == "02")
            {
                return "C";
            }
            else if (serie == "03")
            {
                return "D";
            }
            else if (serie == "04")
            {
                return "E";
            }
            else if (serie == "05")
            {
                return "F";
            }
            else if (serie == "06")
            {
                return "G";
            }
            else if (serie == "07")
            {
                return "H";
            }
            else if (serie == "08")
            {
                return "I";
            }
            else if (serie == "09")
            {
                return "J";
            }
            else if (serie == "10")
            {
                return "K";
            }
            else if (serie == "11")
            {
                return "L";
            }
            else if (serie == "12")
            {
                return "M";
            }
            else if (serie == "13")
            {
                return "N";
            }
            else if (serie == "14")
            {
                return "O";
            }
            else if (serie == "15")
            {
                return "P";
            }
            else if (serie == "16")
            {
                return "Q";
            }
            else if (serie == "17")
            {
                return "R";
            }
            else if (serie == "18")
            {
                return "S";
            }
            else if (serie == "19")
            {
                return "T";
            }
            else if (serie == "20")
            {
                return "U";
            }
            else
            {
                return "A";
            }
        }
        #endregion
    }
}
